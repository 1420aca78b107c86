/*
 * Holds the pacing state for one chat session and works out how long each chat command waits
 * before the next one runs. The constructor reads the player's saved delay factor from PlayerPrefs
 * into DelayTime. CalculateCommandTime builds a base wait from an extra delay plus a length-based
 * delay from CalcTextDelay. It then scales that wait by a multiplier, the speaker and DelayTime,
 * and stores the absolute deadline in CommandTime. QuickPhoneFix sets that deadline directly from
 * a known duration.
 */
using UnityEngine;
using UnityEngine.UI;

using Locality = Mystic.Localization.Locality;

namespace Mystic.Chat
{
    public class Config
    {
		public Config()
		{
			DelayTime = PlayerPrefs.GetFloat(Constants.SETTING.PREFS.CHAT.DELAY_SPEED, Constants.CHAT.DELAY.DEFAULT_TIME);
		}

		public bool UidReached { get; set; }
		public bool IsSkipping { get; set; }
		public float CommandTime { get; set; }
		public bool CanContinue { get; set; }
		public bool IsPaused { get; set; }
		public System.Action GoBackAction { get; set; }
		public bool HideBackButton { get; set; }
		public float DelayTime { get; set; }
		public Command.Controller.General ParentController { get; set; }

		/// <summary>
		/// True only when a parent controller is set and it is a TextMessage controller.
		/// </summary>
		public bool CanIgnoreTime()
		{
			bool result = false;


			if(ParentController != null)
			{
				if(ParentController is Command.Controller.TextMessage)
				{
					result = true;
				}
			}

			return result;
		}

		/// <summary>
		/// Sets the deadline to 10% past the given duration, measured from now. For example, 2s
		/// gives Time.time + 2.2.
		/// </summary>
		public void QuickPhoneFix(float duration)
		{
			CommandTime = duration * 1.1f + Time.time;
		}

		/// <summary>
		/// Calculates the command time.
		/// </summary>
		/// <param name="extraDelayTime">Extra delay time.</param>
		/// <param name="characterCount">Character count.</param>
		/// <param name="multiplier">Multiplier.</param>
		/// <param name="force">If set to <c>true</c> the wait is computed even when the delay time is not positive.</param>
		public float CalculateCommandTime(float extraDelayTime = 0f, 
			int characterCount = 0, float multiplier = 1f, bool force = false, string speaker = "")
		{
			float timeToWaitMax = 0f;

			// With DelayTime at zero or below and force false, the base wait stays 0, so the
			// speaker scaling below has no effect. A multiplier of zero or below is skipped, which
			// leaves the sum unscaled.
			if(DelayTime > 0 || force)
			{
				if(extraDelayTime > 0f)
				{
					timeToWaitMax += extraDelayTime;
				}

				if(characterCount > 0)
				{
					float textDelay = CalcTextDelay(characterCount);
					timeToWaitMax += textDelay;
				}

				if(multiplier > 0f)
				{
					timeToWaitMax *= multiplier;
				}
			}

			// Known speaker codes stretch or shrink the wait. Any other code leaves it unchanged.
			if(speaker != string.Empty)
			{
				if(speaker == "h"){
					timeToWaitMax *= 1.25f;
				}
				else if(speaker == "s"){
					timeToWaitMax *= 0.75f;
				}
				else if(speaker == "y"){
					timeToWaitMax *= 0.9f;
				}
				else if(speaker == "j"){
					timeToWaitMax *= 1.1f;
				}
			}

			// Worked example: extraDelayTime 0.5 and characterCount 10 outside Korean gives about
			// 0.5 + 1.7. With multiplier 1 and speaker "s", that is 2.2 * 0.75 = 1.65. With
			// DelayTime 1, the result is 1.65 and CommandTime becomes Time.time + 1.65.
			float result = timeToWaitMax * DelayTime;

			CommandTime = Time.time + result;

			return result;
		}

		/// <summary>
		/// Picks a linear formula by character count, so longer texts cost less time per character.
		/// It then adds a random jitter that grows with the bracket.
		/// </summary>
		public float CalcTextDelay(float count)
		{
			float timeToWait = 0f;
			float flooringTime = 0f;

			int[] sections;

			// Korean text uses tighter length brackets, so shorter counts reach the cheaper
			// formulas.
			if(Locality.GetLanguage() == Constants.LOCALE.KOREAN)
            {
				sections = new [] { 5, 10, 20, 30 };
            }
            else
            {
				sections = new [] { 5, 20, 45, 80 };
			}

			if(count < sections[0])
			{
				timeToWait = 0.7f + 0.15f * count;
				flooringTime = Probability.Next(0, 1000) * 0.00005f;
			}
			else if(count < sections[1])
			{
				// For example, 10 characters outside Korean gives 0.5 + 0.12 * 10 = 1.7s. A jitter
				// of 1000 * 0.00005 = 0.05s would be added on top.
				timeToWait = 0.5f + 0.12f * count;
				flooringTime = Probability.Next(0, 2000) * 0.00005f;
			}
			else if(count < sections[2])
			{
				timeToWait = 0.12f + 0.08f * count;
				flooringTime = Probability.Next(0, 3000) * 0.00005f;
			}
			else if(count < sections[3])
			{
				timeToWait = 0.08f + 0.07f * count;
				flooringTime = Probability.Next(0, 4000) * 0.00005f;
			}
			else
			{
				timeToWait = 0.05f * count;
				flooringTime = Probability.Next(0, 5000) * 0.00005f;
			}

			return timeToWait + flooringTime;
		}
	}
}
