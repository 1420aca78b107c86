/*
 * Static sound service for effects, background music and voice, each played through instances of
 * the "Prefabs/Audio/SoundClip" prefab. Looping effects are kept by name in sfxChildren, while
 * one-shot effects get a SelfDestruction component. Music uses one lazily created object that
 * survives scene loads, and voice uses another lazily created object that doesn't. Every play call
 * reads its volume from PlayerPrefs and does nothing when that volume is zero. currentBgmId and
 * currentVoiceId stop the same track or line from restarting, and voiceDuration with
 * remainingVoiceTime let a pause push back the phone controller's CommandTime.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Mystic.Component;
using Mystic.Config;
using System;
using System.Linq;
using Mystic.Chat.Command.Controller;
using Mystic.Threading;
using Arbiter = Mystic.Chat.Command.Controller.Arbiter;

namespace Mystic.Control
{
    public class Audio
    {
        /// <summary>
        /// Holds looping effects only, keyed by the extension-free name; an entry blocks that
        /// effect from starting again until EndSfx removes it or a scene load destroys its object.
        /// </summary>
        static Dictionary<string, GameObject> sfxChildren= new Dictionary<string, GameObject>();
        /// <summary>
        /// Id of the music last started, empty once stopped; compared case-insensitively in PlayBgm
        /// and BgmFade.
        /// </summary>
        static string currentBgmId = string.Empty;
        /// <summary>
        /// Full identifier of the last voice started; ExtractVoiceFileId returns empty for it, so
        /// that line is not replayed until ResetVoiceId clears it.
        /// </summary>
        static string currentVoiceId = string.Empty;
        static GameObject bgmInstance;
        static GameObject voiceInstance;
        /// <summary>
        /// Toggled on each PauseVoice call, whether or not a voice is playing.
        /// </summary>
        static bool pauseVoice = false;
        static float remainingVoiceTime;
        static float voiceDuration;
        public static float defaultVolume = 0f;

        /// <summary>
        /// With emoticon set, the volume comes from the character-voice setting but falls back to
        /// the SFX default; the zero-volume check runs on whichever value was chosen.
        /// </summary>
        public static void StartSfx(string identifier, bool loop = true, string path = null, bool local = false, AudioSource _audioSource = null, bool emoticon = false)
        {
            var volume = PlayerPrefs.GetFloat(Constants.SETTING.PREFS.SOUND.SFX,
                Constants.SETTING.DEFAULT.SOUND.SFX);
            if (emoticon)
            {
                volume = PlayerPrefs.GetFloat(Constants.SETTING.PREFS.SOUND.CHARACTER_VOICE,
                    Constants.SETTING.DEFAULT.SOUND.SFX);
            }
            if (string.IsNullOrEmpty(path))
            {
                path = Constants.ASSET_BUNDLE.SFX;
            }
            if (volume == 0f)
            {
                return;
            }

            // Cuts at the first dot, e.g. "blip.wav" becomes "blip", so stored keys never carry an
            // extension.
            StripExtension(ref identifier);

            // An entry whose object was destroyed by a scene load is dropped so the effect can
            // play again.
            if (identifier != null && sfxChildren.ContainsKey(identifier) && sfxChildren[identifier] == null)
            {
                sfxChildren.Remove(identifier);
            }

            // Any source already playing a clip of this name is stopped first, including sources
            // not created here, so repeating a one-shot effect restarts it rather than layering
            // it.
            if (identifier != null && !sfxChildren.ContainsKey(identifier))
            {
                var audioSources = GameObject.FindObjectsOfType<AudioSource>();
                if (audioSources.Length > 0)
                {
                    for (int i = 0; i < audioSources.Length; i++)
                    {
                        if (audioSources[i].clip != null && audioSources[i].clip.name == identifier)
                        {
                            audioSources[i].Stop();
                        }
                    }
                }

                // The SoundClip object is made even when a caller-supplied source is used; its own
                // source then stays idle, but the object is still stored or marked for
                // self-destruction.
                var gameObject = GameObject.Instantiate(Resources.Load<GameObject>("Prefabs/Audio/SoundClip"));
                var audioClip = AssetBundleManager.LoadAudio(path, identifier);
                if (local)
                {
                    // Path and identifier are joined with no separator, so a local path must end
                    // with its own slash.
                    audioClip = Resources.Load(path + identifier) as AudioClip;
                }
                if (audioClip != null)
                {
                    if (_audioSource != null)
                    {
                        _audioSource.clip = audioClip;
                        _audioSource.loop = loop;
                        _audioSource.volume = volume;
                        _audioSource.Play();
                    }
                    else
                    {
                        var audioSource = gameObject.GetComponent<AudioSource>();
                        audioSource.clip = audioClip;
                        audioSource.loop = loop;
                        audioSource.volume = volume;
                        audioSource.Play();
                    }

                    // The stored looping object is not kept across scene loads, which is why a
                    // destroyed entry is dropped before a later lookup.
                    if (loop)
                    {
                        sfxChildren[identifier] = gameObject;
                    }
                    else
                    {
                        gameObject.AddComponent<SelfDestruction>();
                        GameObject.DontDestroyOnLoad(gameObject);
                    }
                }
                else
                {
                    // On a missing clip the created SoundClip object is destroyed.
                    GameObject.Destroy(gameObject);
                    Debug.Log("WARNING: Unable to locate : " + identifier + ", in : " + path);
                }
            }
        }

        /// <summary>
        /// Expects the extension-free name under which StartSfx stored the effect; DestroyImmediate
        /// removes the object at once rather than at frame end.
        /// </summary>
        public static void EndSfx(string identifier)
        {
            if (sfxChildren.ContainsKey(identifier))
            {
                var gameObject = sfxChildren[identifier];
                GameObject.DestroyImmediate(gameObject);
                sfxChildren.Remove(identifier);
            }
        }

        public static void StopBgm(bool fade = false)
        {
            var audio = ResolveBgmSource();
            MainThread.Construct();

            // When fading, currentBgmId stays set until the fade ends, so PlayBgm with the same id
            // returns early during the fade.
            if (fade)
            {
                MainThread.EnqueueCoroutine(BgmFade(fade));
            }
            else
            {
                currentBgmId = string.Empty;
                audio.Stop();
            }
        }

        /// <summary>
        /// Each step lowers the volume by a tenth of its starting value every 0.1 s. For example,
        /// 0.8 drops by 0.08 per step and reaches zero after about ten steps, roughly one second. A
        /// start volume of zero skips the loop.
        /// </summary>
        private static IEnumerator BgmFade(bool fadeOut)
        {
            var audioSource = ResolveBgmSource();
            var maxVolume = audioSource.volume;
            var fadeSpeed = maxVolume * 0.1f;
            var identifier = currentBgmId;
            if (fadeOut)
            {
                var volume = maxVolume;
                while (volume > 0f)
                {
                    audioSource.volume = volume;
                    yield return new WaitForSeconds(0.1f);
                    volume -= fadeSpeed;
                }
                // If a different track started during the fade, it is left playing and its id is
                // kept.
                if (identifier.Equals(currentBgmId, StringComparison.OrdinalIgnoreCase))
                {
                    audioSource.Stop();
                    currentBgmId = string.Empty;
                }
            }
            // Restores the starting volume even after stopping, which also lifts a track started
            // mid-fade back from the faded level.
            audioSource.volume = maxVolume;
        }

        /// <summary>
        /// Pausing records how much of the clip is left. For example, a 5 s clip paused at 2 s
        /// leaves 3 s, and resuming sets CommandTime to now plus 3 s so the phone controller waits
        /// out the remainder.
        /// </summary>
        public static void PauseVoice()
        {
            var audio = ResolveVoiceSource();

            pauseVoice = !pauseVoice;
            if (pauseVoice)
            {
                audio.Pause();
                remainingVoiceTime = voiceDuration - audio.time;
            }
            else
            {
                if(Arbiter.PhoneController != null)
                {
                    Arbiter.PhoneController.Config.CommandTime = Time.time + remainingVoiceTime;
                }
                audio.Play();
            }
        }

        /// <summary>
        /// Leaves currentVoiceId and the pause toggle unchanged.
        /// </summary>
        public static void StopVoice()
        {
            var audio = ResolveVoiceSource();
            audio.Stop();
        }

        /// <summary>
        /// Returns early on zero volume, a null id, or the id already playing, compared ignoring
        /// case. Local tracks load at once from "Sound/" plus the id, while others load through an
        /// asset bundle.
        /// </summary>
        public static void PlayBgm(string identifier, bool local = false)
        {
            var bgmVolume = PlayerPrefs.GetFloat(Constants.SETTING.PREFS.SOUND.BGM,
                Constants.SETTING.DEFAULT.SOUND.BGM);
            if (bgmVolume == 0f)
            {
                return;
            }

            if (identifier == null || identifier.Equals(currentBgmId, StringComparison.OrdinalIgnoreCase))
            {
                return;
            }
            if (local)
            {
                StartBgm(Resources.Load("Sound/" + identifier) as AudioClip, identifier, bgmVolume);
            }
            else
            {
                SwapBgmBundle(identifier, bgmVolume);
            }
        }

        /// <summary>
        /// Loads from the free-talk directory joined with the identifier. It skips the
        /// currentVoiceId check, so the same line can be replayed, and returns true only when
        /// playback actually started.
        /// </summary>
        public static bool PlayFreeTalk(string identifier)
        {
            var volume = PlayerPrefs.GetFloat(Constants.SETTING.PREFS.SOUND.VOICE,
                Constants.SETTING.DEFAULT.SOUND.VOICE);
            var played = false;
            if (volume > 0f)
            {
                var audio = ResolveVoiceSource();
                var path = Constants.ASSET_BUNDLE.DIRECTORY.FREE_TALK + identifier;
                var audioClip = AssetBundleManager.LoadAudio(path, identifier);
                
                if (audioClip != null && audio != null)
                {
                    voiceDuration = audioClip.length;
                    played = true;
                    audio.clip = audioClip;
                    audio.loop = false;
                    audio.volume = volume;
                    audio.Play();
                    currentVoiceId = identifier;
                }
            }
            return played;
        }

        /// <summary>
        /// Same as PlayFreeTalk but with a caller-supplied bundle path.
        /// </summary>
        public static bool PlayVoiceEveryWhere(string identifier, string path)
        {
            var volume = PlayerPrefs.GetFloat(Constants.SETTING.PREFS.SOUND.VOICE,
                Constants.SETTING.DEFAULT.SOUND.VOICE);
            var played = false;
            if (volume > 0f)
            {
                var audio = ResolveVoiceSource();
                var audioClip = AssetBundleManager.LoadAudio(path, identifier);
                if (audioClip != null && audio != null)
                {
                    voiceDuration = audioClip.length;
                    played = true;
                    audio.clip = audioClip;
                    audio.loop = false;
                    audio.volume = volume;
                    audio.Play();
                    currentVoiceId = identifier;
                }
            }
            return played;
        }

        public static bool PlayVoice(string identifier)
        {
            float _;
            return PlayVoice(identifier, out _);
        }

        public static bool PlayVoice(string identifier, out float duration)
        {
            return ExecuteAudioPlay(identifier, out duration, false);
        }

        /// <summary>
        /// Differs from PlayVoice only in asking SearchForVoice for the phone variant.
        /// </summary>
        public static bool PlayPhoneVoice(string identifier, out float duration)
        {
            return ExecuteAudioPlay(identifier, out duration, true);
        }

        public static void UpdateBgmVolume(float volume)
        {
            var source = ResolveBgmSource();
            if (source != null)
            {
                source.volume = volume;
            }
        }
        /// <summary>
        /// Creates the music object if none exists yet, so a volume is always read from a live
        /// source.
        /// </summary>
        public static float GetBgmVolume()
        {
            var source = ResolveBgmSource();
            return source.volume;
        }

        public static void ResetVoiceId()
        {
            currentVoiceId = string.Empty;
        }

        /// <summary>
        /// Returns false with a duration of zero when volume is zero, the identifier equals the
        /// current voice, or no clip is found. The full identifier, not the extracted id, is then
        /// stored as currentVoiceId, because ExtractVoiceFileId compares against the full form.
        /// </summary>
        private static bool ExecuteAudioPlay(string identifier, out float duration, bool usePhone)
        {
            var volume = PlayerPrefs.GetFloat(Constants.SETTING.PREFS.SOUND.VOICE,
                Constants.SETTING.DEFAULT.SOUND.VOICE);
            var played = false;
            duration = 0f;

            if (volume > 0f)
            {
                var voiceId = ExtractVoiceFileId(identifier);
                if (!string.IsNullOrEmpty(voiceId))
                {
                    var audio = ResolveVoiceSource();
                    var audioClip = AssetBundleManager.SearchForVoice(voiceId, usePhone);
                    if (audioClip != null && audio != null)
                    {
                        voiceDuration = audioClip.length;
                        duration = audioClip.length;
                        played = true;
                        audio.clip = audioClip;
                        audio.loop = false;
                        audio.volume = volume;
                        audio.Play();
                        currentVoiceId = identifier;
                    }
                }
            }
            return played;
        }

        /// <summary>
        /// The bundle name is built from the id, e.g. "title" gives "&lt;BGM dir&gt;/title_bgm".
        /// Music starts only in the load callback, and currentBgmId changes only then, so two
        /// requests for the same id before loading finishes both go ahead.
        /// </summary>
        private static void SwapBgmBundle(string identifier, float bgmVolume)
        {
            var bundleName = $"{Constants.ASSET_BUNDLE.DIRECTORY.BGM}/{identifier}_bgm";
            MainThread.EnqueueCoroutine(
                AssetBundleManager.LoadBundle(bundleName, AssetBundleManager.BundleType.BGM,
                    () => { StartBgm(AssetBundleManager.LoadAudio(bundleName, identifier), identifier, bgmVolume); })
            );
        }
        
        /// <summary>
        /// A null clip leaves the current track playing; music always loops.
        /// </summary>
        static void StartBgm(AudioClip audioClip, string identifier, float bgmVolume)
        {
            var audio = ResolveBgmSource();
            if (audioClip != null && audio != null)
            {
                audio.clip = audioClip;
                audio.loop = true;
                audio.volume = bgmVolume;
                audio.Play();
                currentBgmId = identifier;
            }
        }
        
        /// <summary>
        /// The music object survives scene loads, while the voice object below does not; after a
        /// scene load the destroyed voice object compares equal to null and a fresh one is made.
        /// </summary>
        static AudioSource ResolveBgmSource()
        {
            if (bgmInstance == null)
            {
                bgmInstance = GameObject.Instantiate(Resources.Load<GameObject>("Prefabs/Audio/SoundClip"));
                GameObject.DontDestroyOnLoad(bgmInstance);
            }
            return bgmInstance.GetComponent<AudioSource>();
        }

        static AudioSource ResolveVoiceSource()
        {
            if (voiceInstance == null)
            {
                voiceInstance = GameObject.Instantiate(Resources.Load<GameObject>("Prefabs/Audio/SoundClip"));
            }
            return voiceInstance.GetComponent<AudioSource>();
        }
        
        /// <summary>
        /// Scans for the first '0' digit and, if it sits after position 0, returns the numeric
        /// value of the rest with leading zeros dropped. For example, "abc0012" gives "12", while
        /// "0012" and "abc12" come back whole. int.Parse throws if anything after that zero is not
        /// a digit, as in "a0b".
        /// </summary>
        public static string ExtractVoiceFileId(string identifier)
        {
            var identity = string.Empty;
            if (identifier != null && !identifier.Equals(currentVoiceId, StringComparison.OrdinalIgnoreCase))
            {
                var index = 0;
                foreach (var nextChar in identifier)
                {
                    int digit;
                    if (int.TryParse(nextChar + string.Empty, out digit) && digit == 0)
                    {
                        break;
                    }
                    index++;
                }
                if (index > 0 && index < identifier.Length)
                {
                    identity = int.Parse(identifier.Substring(index)) + string.Empty;
                }
                else
                {
                    identity = identifier;
                }
            }
            return identity;
        }

        /// <summary>
        /// Cuts at the first dot, so "a.b.wav" becomes "a".
        /// </summary>
        private static void StripExtension(ref string identifier)
        {
            if (identifier != null && identifier.Contains("."))
            {
                identifier = identifier.Substring(0, identifier.IndexOf('.'));
            }
        }
    }
}
