/*
 * A node in the reply tree that is fed one script line at a time through PropagateCommand, which
 * fills its text, stores its rating and creates its good and bad child Answers, then forwards
 * deeper lines to the answer being built. GetNestedContent and GetNestedStatement walk down the
 * tree using one shared queue of good/bad choices, with each level dequeuing one choice.
 */
using Mystic.Chat.Command.Fiddler;
using Mystic.Cloud.Save;
using Mystic.Config;
using System.Collections.Generic;

namespace Mystic.PartyEmail.Statement {
	public class Response : BaseStatement {
		public Response(string text, string guestName) : base(text, guestName) {
		}
		/// <summary>
		/// The child that receives forwarded lines; only CreateChildAnswer assigns it.
		/// </summary>
		private Answer currentAnswer = null;
		public Answer GoodAnswer { get; set; }
		public Answer BadAnswer { get; set; }
		public override void PropagateCommand(string text) {
			// The first P command ends this node's text and stores its rating; any later P command
			// belongs to the current child.
			if(IsPCommand(text)) {
				if(ContentFinished) {
					if(currentAnswer != null) {
						currentAnswer.PropagateCommand(text);
					}
				}
				else {
					ContentFinished = true;
					SaveRating(text);
				}
			}
			else if(IsAnswerNeeded()) {
				if(IsCommand(text)) {
					ContentFinished = true;
					// A command at this node's child depth opens a new answer, while a deeper
					// command is passed on to the answer already open.
					if(IsChildDepthReached(text)) {
						CreateChildAnswer(text);
					}
					else if(currentAnswer != null) {
						currentAnswer.PropagateCommand(text);
					}
					else {
						UnityEngine.Debug.Log("WARNING: current answer is null for text : " + text);
					}
				}
				else if(ContentFinished) {
					if(currentAnswer != null) {
						currentAnswer.PropagateCommand(text);
					}
				}
				else {
					AppendContent(text);
				}
			}
			else {
				// Reached once the rating and both answers exist, so every further line goes to
				// the last created answer.
				currentAnswer.PropagateCommand(text);
			}
		}
		/// <summary>
		/// For example, with the queue [true, false], this node takes true and GoodAnswer takes
		/// false. Deeper text is placed above this node's text, with a line break between them.
		/// </summary>
		public override string GetNestedContent(Queue<bool> validAnswers, Email email, bool newResponseAvailable) {
			string content = Basic.InsertUsername(GetContent());
			if(validAnswers.Count > 0) {
				bool isGoodAnswer = validAnswers.Dequeue();
				if(isGoodAnswer) {
					if(GoodAnswer != null) {
						string innerContent = GoodAnswer.GetNestedContent(validAnswers, email, newResponseAvailable).Trim();
						if(innerContent.Length > 0) {
							innerContent += CreateLineBreak();
						}
						content = innerContent + content;
					}
				}
				else {
					if(BadAnswer != null) {
						string innerContent = BadAnswer.GetNestedContent(validAnswers, email, newResponseAvailable);
						if(innerContent.Length > 0) {
							innerContent += CreateLineBreak();
						}
						content = innerContent + content;
					}
				}
				return content;
			}
			else if(newResponseAvailable) {
				if(email.NeedsRating() && HasValidRating()) {
					email.SaveRating(Rating);
				}
				return content;
			}
			return string.Empty;
		}
		public override BaseStatement GetNestedStatement(Queue<bool> answerQueue) {
			if (answerQueue.Count > 0) {
				bool isGoodAnswer = answerQueue.Dequeue();
				if(isGoodAnswer) {
					if(GoodAnswer != null) {
						return GoodAnswer.GetNestedStatement(answerQueue);
					}
				}
				else {
					if(BadAnswer != null) {
						return BadAnswer.GetNestedStatement(answerQueue);
					}
				}
			}
			return this;
		}
		private void CreateChildAnswer(string text) {
			// A repeated good or bad command is ignored, and currentAnswer stays unchanged.
			if(IsGoodAnswer(text) && GoodAnswer == null) {
				Answer answer = new Answer(text, GuestName);
				answer.Good = true;
				GoodAnswer = answer;
				currentAnswer = GoodAnswer;					
			}
			else if(IsBadAnswer(text) && BadAnswer == null) {
				Answer answer = new Answer(text, GuestName);
				answer.Good = false;
				BadAnswer = answer;
				currentAnswer = BadAnswer;					
			}
		}
		private bool IsAnswerNeeded() {
			// A rating of -1 means it has not been set yet.
			return Rating == -1 || GoodAnswer == null || BadAnswer == null;
		}
		private bool IsGoodAnswer(string text) {
			return IsAnswerOfType(text, Constants.EMAIL_BOX.COMMAND_SYNTAX.ANSWER.GOOD);
		}
		private bool IsBadAnswer(string text) {
			return IsAnswerOfType(text, Constants.EMAIL_BOX.COMMAND_SYNTAX.ANSWER.BAD);
		}
		private bool IsAnswerOfType(string text, char type) {
			// The answer type is the character just before the first END marker.
			int endIndex = text.IndexOf(Constants.CHAT.COMMAND_SYNTAX.END);
			if(endIndex != -1) {
				char answerType = text[endIndex - 1];
				if(answerType == type) {
					return true;
				}
				else {
					return false;
				}
			}
			return false;
		}
	}
}
