using System.Collections.Generic;
using UnityEngine;

using Mystic.Chat.Command.Foundation;

namespace Mystic.Discussion
{
	/// <summary>
	/// Base of the scene engines that play a discussion. A select that the player already answered
	/// is answered the same way again, without asking.
	/// </summary>
	public abstract class BaseEngine : MonoBehaviour
	{
		/// <summary>
		/// Takes the option whose uid is among the recorded selects, or among allUids when no
		/// selects are given. Its branch is pushed and the option performed, as a click on it does,
		/// and selectIndex counts the selects answered so. False when no option is recorded.
		/// </summary>
		public static bool AutoRespondToSelect(SortedDictionary<string, BaseCommand> commands, ref int selectIndex,
			List<string> selects, List<string> allUids)
		{
			List<string> recorded = selects ?? allUids;
			if (recorded == null)
			{
				return false;
			}

			foreach (BaseCommand command in commands.Values)
			{
				Select select = command as Select;
				if (select != null && recorded.Contains(select.UniqueId))
				{
					selectIndex++;
					Chat.Command.Controller.Arbiter.Current.CommandEngine.CommandList.PushCommandQueueOn(select.SubCommands);
					select.Perform();
					return true;
				}
			}

			return false;
		}
	}
}
