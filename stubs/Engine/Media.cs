// Stand-in for Unity's AudioSource, Animator, Animation and Camera components: they keep the values
// the game sets (clip, volume, trigger, speed …) and play nothing (no sound device here).
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool loop;
        public float time;

        public void Play()
        {
        }

        public void Stop()
        {
            time = 0f;
        }

        public void Pause()
        {
        }
    }

    public sealed class Animator : Behaviour
    {
        internal readonly List<string> triggers = new List<string>();

        public RuntimeAnimatorController runtimeAnimatorController;
        public float speed = 1f;

        public static int StringToHash(string name)
        {
            int hash = 0;
            foreach (char c in name)
            {
                hash = hash * 31 + c;
            }
            return hash;
        }

        public void SetTrigger(int id)
        {
            triggers.Add(id.ToString());
        }
    }

    public sealed class Animation : Behaviour
    {
        public string playing;

        public bool Play(string animation)
        {
            playing = animation;
            return true;
        }
    }

    public sealed class Camera : Behaviour
    {
        /// <summary>The first active camera (each scene has one).</summary>
        public static Camera main
        {
            get { return FindObjectOfType<Camera>(); }
        }
    }
}
