using Mystic.Archive;
using Mystic.Localization;
using Mystic.Phone;

namespace Mystic.ChatroomList
{
    /// <summary>
    /// One route's version of a chatroom's story: its own visual novel script, title and incoming
    /// call, picked by Chatroom.ResolveStoryTitleByRoute, ResolveIncomingCallByRoute and the visual
    /// novel controller's BranchOff.
    /// </summary>
    public class StoryBranch
    {
        public StoryBranch(string route, Script archiveScript, string title = "", string incomingCallSection = null)
        {
            Route = route;
            ArchiveScript = archiveScript;
            // Translated like Chatroom.StoryTitle, which it stands in for on this route.
            Title = Translation.Get(title);

            if (!string.IsNullOrEmpty(incomingCallSection))
            {
                PhoneCall = new IncomingCall(archiveScript.Name, incomingCallSection);
            }
        }

        public string Route { get; protected set; }
        public Script ArchiveScript { get; protected set; }
        public string Title { get; protected set; }
        public IncomingCall PhoneCall { get; protected set; }
    }
}
