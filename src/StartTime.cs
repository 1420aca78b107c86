/*
 * Serializable holder for the local game start time, kept both as a DateTime and as a timestamp.
 */
using System;

namespace Mystic
{
	namespace Cloud
	{
		namespace Save
		{
			[Serializable]
			public class StartTime
			{
				[Obsolete ("Use LocalStartTimestamp")]
				public DateTime LocalStartTime { get; set; }

				public long LocalStartTimestamp { get; set; }

				public StartTime ()
				{

				}
			}
		}
	}
}
