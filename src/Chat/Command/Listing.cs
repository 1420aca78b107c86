/*
 * Holds a chat script as a stack of depth queues and turns it into command sets, one step at a
 * time. The constructor can merge in bridge lines and move visual novel sections aside by uid
 * before the first queue is built. PrepNextCommandSet reads the top queue into either one single
 * command or a group of choices with their sub-lines. ExecuteCommands then performs that command
 * or hands the choices to the controller, and a picked branch returns as a new queue pushed on
 * top.
 */
using Mystic.Archive;
using Mystic.Component;
using Mystic.Chat.Command.Controller;
using Mystic.Chat.Command.Foundation;
using Mystic.Chat.Command.Fiddler;
using Mystic.Config;
using Mystic.Control;
using Mystic.Storage;
using System.Collections;
using System.Collections.Specialized;
using System.Collections.Generic;
using UnityEngine;

namespace Mystic.Chat.Command
{
	public class Listing
	{
		/// <summary>
		/// Set when PrepNextCommandSet builds a choice group, and cleared when ExecuteCommands
		/// hands that group over.
		/// </summary>
		private bool selectAvailable;
		/// <summary>
		/// Sorted by key, so choices reach DetermineSelectCourse in Index order. A lone command is
		/// stored under "Single".
		/// </summary>
		private SortedDictionary<string, BaseCommand> commandSet = new SortedDictionary<string, BaseCommand>();
		/// <summary>
		/// Filled only by FilterOutVnCommands, with each section's lines keyed by the uid of its
		/// start line.
		/// </summary>
		private Dictionary<string, List<string>> vnCommands = new Dictionary<string, List<string>>();

		public Listing(string[] mainQueue, bool calculateDepth = false, OrderedDictionary bridgeCommands = null, bool filterVnCommands = false)
		{
			string[] mergedQueue = mainQueue;

			if (bridgeCommands != null)
			{
				mergedQueue = MergeInBridgeCommands(mainQueue, bridgeCommands);
			}

			if (filterVnCommands)
			{
				mergedQueue = FilterOutVnCommands(mergedQueue);
			}

			QueueStack = new Stack<DepthQueue>();
			QueueStack.Push(
				new DepthQueue(new Queue<string>(mergedQueue), calculateDepth)
			);

			selectAvailable = false;
		}

		public Stack<DepthQueue> QueueStack { get; private set; }

		public DepthQueue PeekCommandQueue()
		{
			if (QueueStack.Count > 0)
			{
				return QueueStack.Peek();
			}
			return null;
		}

		public bool HasCommands()
		{
			return QueueStack.Count > 0;
		}

		public DepthQueue PopCommandQueueOff()
		{
			return QueueStack.Pop();
		}

		/// <summary>
		/// Pushed queues always calculate depth, unlike the first queue, which follows
		/// calculateDepth.
		/// </summary>
		public void PushCommandQueueOn(Queue<string> queue)
		{
			QueueStack.Push(
				new DepthQueue(queue, true)
			);
		}

		public void PrepNextCommandSet(General controller, DepthQueue commandQueue)
		{
			commandSet.Clear();

			string content = string.Empty;
			string groupIdent = string.Empty;
			while (commandQueue.Size() > 0)
			{
				string tmpContent;
				tmpContent = content = commandQueue.Dequeue();
				// tmpContent loses its uid so it can be resolved, while content keeps the full
				// line for SubCommands.
				string uid = Basic.ExtractUidFromLine(ref tmpContent).Trim();

				BaseCommand command = Resolver.Resolve(tmpContent, uid);

				// Breaking point, we absolutely must end with an 'end-select'
				if (command is SelectEnd && command.Depth() == commandQueue.Depth)
				{
					// The end marker is consumed but not stored, so the lines after it wait in the
					// queue for the next call.
					break;
				}

				// Select statement should be alone with in the queue
				else if (command is Select && command.Depth() == commandQueue.Depth)
				{
					Select select = command as Select;

					// Construct branching commands
					select.SubCommands = new Queue<string>();

					if (commandSet.ContainsKey(select.Index))
					{
						Debug.Log("WARNING: " + (commandSet[select.Index] as Select).Text);
					}
					commandSet.Add(select.Index, select);

					selectAvailable = true;
					// Later viewable lines go into this choice's SubCommands until the end marker
					// at the same depth.
					groupIdent = select.Index;
				}
				// Single command, no need to go further
				else if (controller.CanViewUid(uid))
				{
					if (commandSet.ContainsKey(groupIdent))
					{
						BaseCommand selectCommand = commandSet[groupIdent];
						selectCommand.SubCommands.Enqueue(content);
					}
					else
					{
						// With no choice open, the first viewable line is the whole set and
						// reading stops, so one line runs per call.
						commandSet.Add("Single", command);
						break;
					}
				}
			}
		}

		public void ExecuteCommands(General controller)
		{
			int setCount = commandSet.Count;

			// No need to do anything if there are no commands.
			if (setCount > 0)
			{
				if (selectAvailable)
				{
					// Continuing stays blocked while choices are shown. Choice later pushes the
					// picked SubCommands as a new queue.
					controller.Config.CanContinue = selectAvailable = false;
					controller.DetermineSelectCourse(commandSet);
				}
				else
				{	
					// Retrieve command and perform
					BaseCommand command = commandSet["Single"];
					command.Perform();
					Storage.Temporary.Arbiter.AddLine(command.Content);
				}
			}
		}

		public int GetNextCommandTextCount()
		{
			// The default count is kept when no queue is left, the top queue is empty, or the next
			// line isn't a Message.
			int textCount = Constants.CHAT.DELAY.DEFAULT_COUNT;

			// Check if there is a next command and if it is a message.
			DepthQueue queue = PeekCommandQueue();

			if (queue != null && queue.Size() > 0)
			{
				string tmpContent = queue.Peek();
				string uid = Basic.ExtractUidFromLine(ref tmpContent);

				// This only peeks, but Resolve on a plain message line also stops the current
				// voice.
				BaseCommand command = Resolver.Resolve(tmpContent, uid);

				if (command is Message)
				{
					Message message = command as Message;
					textCount = message.CharacterCount;
				}
			}

			return textCount;
		}

		public string[] GetVnCommandsByUid(string uid)
		{
			string[] commands = new string[0];

			if (vnCommands.ContainsKey(uid))
			{
				commands = vnCommands[uid].ToArray();
			}

			return commands;
		}

		private string[] FilterOutVnCommands(string[] mainContent)
		{
			List<string> filteredContent = new List<string>();
			string vnUid = null;

			foreach (string lineContent in mainContent)
			{
				string tmpContent = lineContent;
				string uid = Basic.ExtractUidFromLine(ref tmpContent).Trim();

				// Lines are routed before the start and end checks. The start line therefore stays
				// in the main list, and the end line is stored with its section.
				if (vnUid == null)
				{
					filteredContent.Add(lineContent);
				}
				else
				{
					vnCommands[vnUid].Add(lineContent);
				}

				if (CommandControl.IsCommand(tmpContent, Constants.CHAT.COMMAND_SYNTAX.VN_START, true))
				{
					vnCommands[uid] = new List<string>();
					vnUid = uid;
				}

				if (CommandControl.IsCommand(tmpContent, Constants.CHAT.COMMAND_SYNTAX.VN_END, true))
				{
					vnUid = null;
				}
			}

			return filteredContent.ToArray();
		}

		private string[] MergeInBridgeCommands(string[] mainContent, OrderedDictionary bridgeContent)
		{
			List<string> mergedContent = new List<string>();

			// Each bridge entry adds exactly one line. That line is the next main line when its
			// uid matches the key, else "key : value". With main uids A, C and keys A, B, C, the
			// output is A plus its value, "B : val", then C plus its value. Empty main lines give
			// an empty result.
			if (mainContent.Length > 0)
			{
				int index = 0;
				foreach (DictionaryEntry pair in bridgeContent)
				{
					string key = pair.Key as string;
					string val = pair.Value as string;

					if (index < mainContent.Length)
					{
						string line = mainContent[index];
						string uid = Basic.GetUidFromLine(line);

						if (uid.Equals(key, System.StringComparison.InvariantCultureIgnoreCase))
						{
							// No need to append bridge commands if line is a text message.
							string mergedLine = (!IsIgnoreBridgeCommand(line)) ? line + " " + val : line;
							mergedContent.Add(mergedLine);
							index++;
						}
						else
						{
							mergedContent.Add(key + " : " + val);
						}
					}
					else
					{
						mergedContent.Add(key + " : " + val);
					}
				}
			}

			return mergedContent.ToArray();
		}

		private bool IsIgnoreBridgeCommand(string content)
		{
			return CommandControl.IsCommand(content, Constants.CHAT.COMMAND_SYNTAX.ADD, true) ||
				  CommandControl.IsCommand(content, Constants.CHAT.COMMAND_SYNTAX.BRANCH, true) ||
				  CommandControl.IsCommand(content, Constants.CHAT.COMMAND_SYNTAX.NOTIFICATION, false) ||
				  CommandControl.IsCommand(content, Constants.CHAT.COMMAND_SYNTAX.MSG, true) ||
				  CommandControl.IsCommand(content, Constants.CHAT.COMMAND_SYNTAX.IMG, true) ||
				  CommandControl.IsCommand(content, Constants.CHAT.COMMAND_SYNTAX.PHONE_BG, true) ||
				  CommandControl.IsCommand(content, Constants.CHAT.COMMAND_SYNTAX.ICON, true) ||
				  CommandControl.IsCommand(content, Constants.CHAT.COMMAND_SYNTAX.VN_START, true) ||
				  CommandControl.IsCommand(content, Constants.CHAT.COMMAND_SYNTAX.VN_END, true) ||
				  CommandControl.IsCommand(content, Constants.CHAT.COMMAND_SYNTAX.EMOTICON, true) ||
				  CommandControl.IsCommand(content, Constants.CHAT.COMMAND_SYNTAX.GAME_OVER, true) ||
				  CommandControl.IsCommand(content, Constants.CHAT.COMMAND_SYNTAX.SELECT, false) ||
				  CommandControl.IsCommand(content, Constants.CHAT.COMMAND_SYNTAX.SELECT_END, false);
		}
	}
}
