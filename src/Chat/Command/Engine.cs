/*
 * Drives the chat script one step per call. A pending cache is loaded instead of running anything.
 * Otherwise the controller's config flags and command timer decide whether the next queued command
 * set runs. When the listing has no queue left, further steps stop and the content-finished
 * handler is queued on the main thread.
 */
using Mystic.Chat.Command.Controller;
using Mystic.Chat.Command.Foundation;
using Mystic.Config;

using UnityEngine;

namespace Mystic.Chat.Command
{
    public class Engine
    {
        public Listing CommandList { get; set; }
        public General ParentController { get; set; }

        public void ExecuteCommandsWhenReady()
        {
            // A pending cache takes priority over normal execution; after loading it the method
            // returns without running commands on this call.
            if (ParentController.HasCache)
            {
                ParentController.LoadCacheIntoEngine();
                return;
            }

            if (CanRunCommands())
            {
                RunCommands();
            }
        }

        /// <summary>
        /// Order matters: skipping overrides everything, even a stopped or paused config; otherwise
        /// a stopped or paused flow blocks, and the time check comes last.
        /// </summary>
        bool CanRunCommands()
        {
            if (ParentController.Config.IsSkipping)
            {
                return true;
            }

            if (!ParentController.Config.CanContinue)
            {
                return false;
            }

            if (ParentController.Config.IsPaused)
            {
                return false;
            }

            if (!Control.Extra.ExtraMode && ParentController.Config.CanIgnoreTime())
            {
                return true;
            }

            // Once the scheduled command time is reached, a new command time is computed before
            // returning true, so the next step has to wait again.
            if (Time.time >= ParentController.Config.CommandTime)
            {
                ParentController.Config.CalculateCommandTime(0, 0, 1);
                return true;
            }

            return false;
        }

        void RunCommands()
        {
            DepthQueue commands = CommandList.PeekCommandQueue();
            if (commands != null)
            {
                CommandList.PrepNextCommandSet(ParentController, commands);
                CommandList.ExecuteCommands(ParentController);

                // A set is popped only when all its commands are used up; otherwise the same queue
                // is peeked again on the next call.
                if (commands.Size() == 0)
                {
                    CommandList.PopCommandQueueOff();
                }
            }
            else
            {
                // Clearing CanContinue makes later calls stop at CanRunCommands unless skipping is
                // on.
                ParentController.Config.CanContinue = false;
                Threading.MainThread.EnqueueAction(() =>
                {
                    ParentController.ContentFinished();
                });
            }
        }
    }
}
