/*
 * Defines the email reply tree nodes. BaseStatement holds the text, depth, rating and identifier
 * parsing shared by both kinds of node. Answer sits below a Response and collects its own text
 * until a command one level deeper opens its single child Response. Content is read back through
 * GetNestedContent, which places deeper text above shallower text.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Mystic.Config;
using Mystic.Cloud.Save;


namespace Mystic.PartyEmail.Statement {
public class Answer : BaseStatement {
    private Response        response;

    public string Label    { get; private set; }


    public Answer(string text, string guestName) : base(text, guestName) {
            Label   = ExtractAnswerText(text);
        }


    /// <summary>
    /// Once the child Response exists, every line goes to it. Before that, a command at the child
    /// depth may create the child, and any other line, including deeper commands, becomes this
    /// answer's text.
    /// </summary>
    public override void PropagateCommand(string text) {
            if(response != null)
                response.PropagateCommand(text);
            else if(IsCommand(text) && IsChildDepthReached(text))
                CreateChildResponse(text);
            else
                AppendContent(text);
        }

    /// <summary>
    /// Takes nothing from the queue; only the child Response dequeues, so an answer never branches
    /// itself.
    /// </summary>
    public override string GetNestedContent(Queue<Boolean> validAnswers, Email email, bool newResponseAvailable) {
            string localContent       = Chat.Command.Fiddler.Basic.InsertUsername(GetContent());

            if(response != null) {
                string responseContent       = response.GetNestedContent(validAnswers, email, newResponseAvailable).Trim();

                if(responseContent.Length > 0)
                    responseContent         += CreateLineBreak();

                localContent                 = responseContent + localContent;
            }

            return localContent;
        }

    public override BaseStatement GetNestedStatement(Queue<bool> answerQueue) {
            if(response != null)
                return response.GetNestedStatement(answerQueue);

            return this;
        }


    private void CreateChildResponse(string text) {
            string line            = Formatter.RemoveBrackets(text).Trim();
            // The child is created only when the last character of the trimmed, marker-stripped
            // line is a digit; otherwise the line is dropped.
            string ch              = line[line.Length - 1] + String.Empty;
            int testIsNumber;
            bool isNumber          = Int32.TryParse(ch, out testIsNumber);

            if(isNumber && response == null)
                response           = new Response(text, GuestName);
        }

    private string ExtractAnswerText(string text) {
            // The label is everything after the first END marker, or an empty string when there is
            // none.
            int classEndIdx        = text.IndexOf(Constants.CHAT.COMMAND_SYNTAX.END);

            if(classEndIdx != -1)
                return text.Substring(classEndIdx + 1);

            return String.Empty;
        }

}

public abstract class BaseStatement {
    public StringBuilder Content { get; set; }

    public int ChildDepth       { get; set; }
    public int Rating           { get; set; }
    public int Depth            { get; set; }


    public bool Good            { get; set; }
    public bool ContentFinished { get; set; }


    public string GuestName        { get; set; }
    public string FullIdentifier   { get; set; }


    public abstract void PropagateCommand(string text);
    public abstract string GetNestedContent(Queue<Boolean> validAnswers, Email email, bool newResponseAvailable);
    public abstract BaseStatement GetNestedStatement(Queue<Boolean> answerQueue);


    public BaseStatement(string text, string guestName) {
            Content            = new StringBuilder();
            // Depth is the length of the command's marker text, and a child must be exactly one
            // level deeper.
            Depth              = CalculateDepth(text);
            ChildDepth         = Depth + 1;
            GuestName          = guestName;

            int endOfClassIdx   = text.IndexOf(Constants.CHAT.COMMAND_SYNTAX.END);
            // Keeps the text up to and including the first END marker; with no END marker the
            // index is -1 and the identifier is empty.
            FullIdentifier      = text.Substring(0, endOfClassIdx + 1);
            // A value of -1 means no rating has been read, and HasValidRating and Response both
            // test for it.
            Rating              = -1;
        }

    public string GetContent() {
            return Content.ToString();
        }

    protected void AppendContent(string text) {
            Content.Append(text + "\n");
        }


    protected bool IsCommand(string text) {
            return text.Length > 0 && text[0] == Constants.CHAT.COMMAND_SYNTAX.START;
        }

    protected bool IsPCommand(string text) {
            return IsCommand(text) && Char.ToUpperInvariant(text[1]) == Constants.EMAIL_BOX.COMMAND_SYNTAX.RATING;
        }

    protected void SaveRating(string text) {
            string[] splitValues    = text.Split(Constants.EMAIL_BOX.RATING.DELIMITER);

            if(splitValues.Length > 1) {
                // Takes the part after the first delimiter and drops its last character before
                // parsing; a non-number leaves Rating unchanged.
                string ch           = splitValues[1].Substring(0, splitValues[1].Length - 1);
                int result;
                bool isNumber       = Int32.TryParse(ch, out result);

                if(isNumber)
                    Rating          = result;
            }
        }

    protected bool HasValidRating() {
            // default has -1
            return Rating != -1;
        }

    protected bool IsChildDepthReached(string text) {
            return ChildDepth == CalculateDepth(text);
        }

    protected int CalculateDepth(string text) {
            int startClass    = text.IndexOf(Constants.CHAT.COMMAND_SYNTAX.START);
            int endClass      = text.IndexOf(Constants.CHAT.COMMAND_SYNTAX.END);

            // With START at index 0 the result is the number of characters between the markers:
            // START at 0 and END at 3 gives Substring(1, 2), length 2. A line missing either
            // marker has depth 0.
            if(startClass != -1 && endClass != -1)
                return text.Substring(startClass + 1, endClass - 1).Length;

            return 0;
        }

    protected string CreateLineBreak() {
            return "\n" + new String('_', 40) + "\n\n";
        }
}
}
