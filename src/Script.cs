/*
 * Holds the saved progress of one script: its name and sections, the choices made in Selects and
 * VNSelects, and flags for seen, hearts applied, forfeits, checkpoint, availability and calls. It
 * has only properties, an empty constructor and small read helpers.
 */
using System;
using System.Collections.Generic;
using Mystic;
using Mystic.DayList;

namespace Mystic
{
	namespace Cloud
	{
		namespace Save
		{
			[Serializable]
			public class Script
			{
				public string Name { get; set; }

				public string Section { get; set; }

				public string StorySection { get; set; }

				public bool Seen { get; set; }

				public bool HeartsApplied { get; set; }

				public bool VNHeartsApplied { get; set; }

				public bool Forfeited { get; set; }

				public bool IntentionalForfeited { get; set; }

				public List<string> Selects { get; set; }

				public List<string> VNSelects { get; set; }

				public bool HasPassedCheckpoint{ get; set; }

				public bool ForceAvailable { get; set; }

				public bool IsInThePast { get; set; }

				public bool HasReceivedCall { get; set; }


				public Script ()
				{

				}

				/// <summary>
				/// Returns false for both a null and an empty list, so callers need no separate
				/// null check.
				/// </summary>
				public bool HasSelects ()
				{
					return Selects != null && Selects.Count > 0;
				}

				public bool HasVnSelects ()
				{
					return VNSelects != null && VNSelects.Count > 0;
				}

				public override string ToString ()
				{
					// IntentionalForfeited is not part of this text, and lists show their type
					// name rather than their items.
					return string.Format ("[Script: Name={0}, Section={1}, StorySection={2}, Seen={3}," +
									"HeartsApplied={4}, VNHeartsApplied={5}, Forfeited={6}, Selects={7}," +
					"VNSelects={8}, HasPassedCheckpoint={9}, ForceAvailable={10}, IsInThePast={11}, HasReceivedCall={12}]", Name, Section, StorySection, Seen, HeartsApplied,
						VNHeartsApplied, Forfeited, Selects, VNSelects, HasPassedCheckpoint, ForceAvailable, IsInThePast, HasReceivedCall);
				}
			}
		}
	}
}
