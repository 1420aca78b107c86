/*
 * Models a call the game places to the player: one identifier yields the base name, an "r" script
 * for the regular call and a "c" script for the late call. Saving stamps the direction as incoming
 * before the shared save.
 */
using UnityEngine.Assertions;

using Mystic.Cloud.Save;
using CloudPhoneCall = Mystic.Cloud.Save.PhoneCall;

namespace Mystic
{
	namespace Phone
	{
		public class IncomingCall : PhoneCall
		{
			public string BaseScript { get; protected set; }
			public string LateScript { get; private set; }

			/// <summary>
			/// For identifier "x01", Script becomes "x01r" and LateScript "x01c"; assigning Section
			/// also parses its parts and may set Participant.
			/// </summary>
			public IncomingCall (string scriptIdentifier, string section)
			{
				BaseScript = scriptIdentifier;
				Script = scriptIdentifier + "r";
				LateScript = scriptIdentifier + "c";
				Section = section;
			}

			public override void SaveCall (CloudPhoneCall phoneCallData, LifeTimePhone lifeTimePhone, System.Action successAction = null)
			{
				phoneCallData.Direction = CallDirection.Incoming;
				base.SaveCall (phoneCallData, lifeTimePhone, successAction);
			}

			public override string ToString ()
			{
				return string.Format ("[IncomingCall: BaseScript={0}, Script={1}, LateScript={2}, Section={3}]", BaseScript, Script, LateScript, Section);
			}
		}
	}
}
