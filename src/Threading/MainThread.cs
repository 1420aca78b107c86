/*
 * Runs queued work on Unity's main thread from one persistent object made by Construct. Construct
 * must run before any Enqueue call, because the locks use that object. Each frame, Update handles
 * the back key with a frame-counted cooldown and takes at most one coroutine and one action from
 * the queues. Once per minute, it also refreshes chatrooms, notifications, hourglass tracking and
 * backup flags.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Mystic.Cloud;
using Mystic.RealTime;
using UnityEngine;

namespace Mystic.Threading
{
	public class MainThread : MonoBehaviour 
	{
        Queue<IEnumerator> coroutines = new Queue<IEnumerator>();
        Queue<Action> actions = new Queue<Action>();
        public static Action backToPreviousSceneAction = null;
		static MainThread instance = null;
        static GameObject holder = null;
		static bool hasUpdated = false;
		static float backCoolTimeCount = 0;
		
        public static void Construct () 
		{
            if(instance == null) 
			{
                holder = new GameObject("MainThreadQueuer");
                instance = holder.AddComponent<MainThread>();
                DontDestroyOnLoad(holder);
            }
        }
		
        public static void EnqueueCoroutine(IEnumerator cor) 
		{
            lock (holder) 
			{
                instance.coroutines.Enqueue(cor);
            }
        }
		
        public static void EnqueueAction (Action act) 
		{
            lock (holder) 
			{
                instance.actions.Enqueue(act);
            }
        }

        void Update() 
		{
			// Make sure device Android hardware back button calls [backToPreviousSceneAction] at most once per cooldown.
			if (Input.GetKeyDown(KeyCode.Escape) && backCoolTimeCount == 0)
			{
				if (backToPreviousSceneAction != null)
				{
					backToPreviousSceneAction();
				}
				
				// A press sets the count to 0.1, and the check below adds another 0.1 in the same
				// frame. The count then grows by 0.1 per frame until it reaches 5 and resets, so
				// presses are ignored for about 48 more frames.
				backCoolTimeCount += 0.1f;
			}
			if (backCoolTimeCount > 0)
			{
				backCoolTimeCount += 0.1f;
			}
			if (backCoolTimeCount >= 5)
			{
				backCoolTimeCount = 0;
			}
		
		
            IEnumerator coroutine = null;
            Action agendaTask = null;
            // Only the dequeue is locked; the work runs outside the lock, so other threads wait
            // for the dequeue, not for the work.
            lock (holder) 
			{
                if (coroutines.Count > 0) 
				{
                    coroutine = coroutines.Dequeue();
				}
                if (actions.Count > 0) 
				{
                    agendaTask = actions.Dequeue();
				}
            }
				
			if (coroutine != null)
			{
				StartCoroutine(coroutine);
			}
			
			if (agendaTask != null) 
			{
				agendaTask();
			}
			
			if (Manager.Player != null && Manager.Player.CurrentSaveState != null)
			{
				DateTime utcNow = System.DateTime.UtcNow;
				
				// The refresh fires on the first frame whose UTC second is 0, and hasUpdated
				// blocks the rest of that second. Any later second clears the flag for the next
				// minute.
				if (utcNow.Second == 0 && Manager.Player.CurrentSaveState.GameStartTimestamp > 0)
				{
					if (!hasUpdated)
					{
						DataArbiter.ShowNewChatrooms();
						DataArbiter.UpdateUnreadNotifications();
						HourglassArbiter.UpdateHourglassTracking();
						Native.Manager.MarkAllAsNoBackup();
						hasUpdated = true;
					}
				}
				else
				{
					hasUpdated = false;
				}
			}			
        }
	}
}
