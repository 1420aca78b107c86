/*
 * Binds the sound tab's four volume sliders, seven on/off toggles and reset button to PlayerPrefs.
 * Start first wires the reset button, then loads each stored value (or its default) into the
 * controls, and only after that attaches the change listeners. Because of that order, the initial
 * load plays no sound and writes nothing back. From then on, each user change plays a click or
 * drop effect and saves the new value at once. The BGM slider also pushes its value into the live
 * Audio volume.
 */
namespace Mystic.Setting.Tabular
{
	using Config;
	using Control;
	using Mystic.Component.Tabular;
	using UnityEngine;
	using UnityEngine.UI;

	public class SoundTab : BaseTab
	{
		/// <summary>
		/// Volume levels stored as floats; the voice-SFX slider is saved under the CHARACTER_VOICE
		/// key rather than VOICE.
		/// </summary>
		public Slider bgmSlider, sfxSlider, voiceSlider, voiceSfxSlider;
		/// <summary>
		/// Each toggle mirrors an int pref in which 1 means on and any other value reads as off.
		/// </summary>
		public Toggle juminToggle, zenToggle, sevenToggle, yoosungToggle, jaeheeToggle, otherToggle, extraToggle;
		public Button defaultButton;

		void Start()
		{
			// Only wires the click handler here; the handler relies on the slider and toggle
			// listeners added further down, which are in place before any click can arrive.
			SetDefaultButton ();

			// Values are assigned while onValueChanged still has no runtime handlers, so loading
			// neither plays sounds nor rewrites PlayerPrefs.
			this.bgmSlider.value = PlayerPrefs.GetFloat (Constants.SETTING.PREFS.SOUND.BGM, Constants.SETTING.DEFAULT.SOUND.BGM);
			this.sfxSlider.value = PlayerPrefs.GetFloat (Constants.SETTING.PREFS.SOUND.SFX, Constants.SETTING.DEFAULT.SOUND.SFX);
			this.voiceSlider.value = PlayerPrefs.GetFloat (Constants.SETTING.PREFS.SOUND.VOICE, Constants.SETTING.DEFAULT.SOUND.VOICE);
			// Falls back to the VOICE default when the CHARACTER_VOICE key has never been saved.
			this.voiceSfxSlider.value = PlayerPrefs.GetFloat (Constants.SETTING.PREFS.SOUND.CHARACTER_VOICE, Constants.SETTING.DEFAULT.SOUND.VOICE);
			// A stored 0, 2 or -1 all give false; only exactly 1 turns the toggle on.
			this.juminToggle.isOn = PlayerPrefs.GetInt (Constants.SETTING.PREFS.SOUND.JUMIN, Constants.SETTING.DEFAULT.SOUND.JUMIN) == 1 ? true : false;
			this.zenToggle.isOn = PlayerPrefs.GetInt (Constants.SETTING.PREFS.SOUND.ZEN, Constants.SETTING.DEFAULT.SOUND.ZEN) == 1 ? true : false;
			this.sevenToggle.isOn = PlayerPrefs.GetInt (Constants.SETTING.PREFS.SOUND.SEVEN, Constants.SETTING.DEFAULT.SOUND.SEVEN) == 1 ? true : false;
			this.yoosungToggle.isOn = PlayerPrefs.GetInt (Constants.SETTING.PREFS.SOUND.YOOSUNG, Constants.SETTING.DEFAULT.SOUND.YOOSUNG) == 1 ? true : false;
			this.jaeheeToggle.isOn = PlayerPrefs.GetInt (Constants.SETTING.PREFS.SOUND.JAEHEE, Constants.SETTING.DEFAULT.SOUND.JAEHEE) == 1 ? true : false;
			this.otherToggle.isOn = PlayerPrefs.GetInt (Constants.SETTING.PREFS.SOUND.OTHER, Constants.SETTING.DEFAULT.SOUND.OTHER) == 1 ? true : false;
			this.extraToggle.isOn = PlayerPrefs.GetInt (Constants.SETTING.PREFS.SOUND.EXTRA, Constants.SETTING.DEFAULT.SOUND.EXTRA) == 1 ? true : false;

			// Fires on every value step while dragging, so each step plays a click and saves the
			// value.
			this.bgmSlider.onValueChanged.AddListener (delegate(float value)
			{
				Audio.StartSfx(Constants.AUDIO.SFX.DIGI_CLICK);
				PlayerPrefs.SetFloat(Constants.SETTING.PREFS.SOUND.BGM, value);
				// Unlike the other sliders, BGM takes effect immediately: the running music volume
				// is updated and Audio.defaultVolume is set to the same value.
				Audio.UpdateBgmVolume(value);
				Audio.defaultVolume = value;
			});
			this.sfxSlider.onValueChanged.AddListener (delegate(float value)
			{
				Audio.StartSfx(Constants.AUDIO.SFX.DIGI_CLICK);
				PlayerPrefs.SetFloat(Constants.SETTING.PREFS.SOUND.SFX, value);
			});
			this.voiceSlider.onValueChanged.AddListener (delegate(float value)
			{
				Audio.StartSfx(Constants.AUDIO.SFX.DIGI_CLICK);
				PlayerPrefs.SetFloat(Constants.SETTING.PREFS.SOUND.VOICE, value);
			});
			this.voiceSfxSlider.onValueChanged.AddListener (delegate(float value)
			{
				Audio.StartSfx(Constants.AUDIO.SFX.DIGI_CLICK);
				PlayerPrefs.SetFloat(Constants.SETTING.PREFS.SOUND.CHARACTER_VOICE, value);
			});
			// Toggles save true as 1 and false as 0, matching the == 1 check used when loading.
			this.juminToggle.onValueChanged.AddListener (delegate(bool value)
			{
				Audio.StartSfx(Constants.AUDIO.SFX.DIGI_DROP);
				PlayerPrefs.SetInt(Constants.SETTING.PREFS.SOUND.JUMIN, value ? 1 : 0);
			});
			this.zenToggle.onValueChanged.AddListener (delegate(bool value)
			{
				Audio.StartSfx(Constants.AUDIO.SFX.DIGI_DROP);
				PlayerPrefs.SetInt(Constants.SETTING.PREFS.SOUND.ZEN, value ? 1 : 0);
			});
			this.sevenToggle.onValueChanged.AddListener (delegate(bool value)
			{
				Audio.StartSfx(Constants.AUDIO.SFX.DIGI_DROP);
				PlayerPrefs.SetInt(Constants.SETTING.PREFS.SOUND.SEVEN, value ? 1 : 0);
			});
			this.yoosungToggle.onValueChanged.AddListener (delegate(bool value)
			{
				Audio.StartSfx(Constants.AUDIO.SFX.DIGI_DROP);
				PlayerPrefs.SetInt(Constants.SETTING.PREFS.SOUND.YOOSUNG, value ? 1 : 0);
			});
			this.jaeheeToggle.onValueChanged.AddListener (delegate(bool value)
			{
				Audio.StartSfx(Constants.AUDIO.SFX.DIGI_DROP);
				PlayerPrefs.SetInt(Constants.SETTING.PREFS.SOUND.JAEHEE, value ? 1 : 0);
			});
			this.otherToggle.onValueChanged.AddListener (delegate(bool value)
			{
				Audio.StartSfx(Constants.AUDIO.SFX.DIGI_DROP);
				PlayerPrefs.SetInt(Constants.SETTING.PREFS.SOUND.OTHER, value ? 1 : 0);
			});
			this.extraToggle.onValueChanged.AddListener (delegate(bool value)
			{
				Audio.StartSfx(Constants.AUDIO.SFX.DIGI_DROP);
				PlayerPrefs.SetInt(Constants.SETTING.PREFS.SOUND.EXTRA, value ? 1 : 0);
			});
		}

		private void SetDefaultButton()
		{
			// Clears runtime listeners first, so repeated calls still leave a single reset
			// handler.
			this.defaultButton.onClick.RemoveAllListeners ();
			this.defaultButton.onClick.AddListener(delegate
			{
				Audio.StartSfx(Constants.AUDIO.SFX.DIGI_CHIME_DROP);
				// Assigning a value that differs from the current one raises that control's
				// listener. A reset can therefore also play click and drop sounds, save through
				// the listeners and, for BGM, update the live volume.
				this.bgmSlider.value = Constants.SETTING.DEFAULT.SOUND.BGM;
				this.sfxSlider.value = Constants.SETTING.DEFAULT.SOUND.SFX;
				this.voiceSlider.value = Constants.SETTING.DEFAULT.SOUND.VOICE;
				this.voiceSfxSlider.value = Constants.SETTING.DEFAULT.SOUND.VOICE;
				this.juminToggle.isOn = Constants.SETTING.DEFAULT.SOUND.JUMIN == 1 ? true : false;
				this.zenToggle.isOn = Constants.SETTING.DEFAULT.SOUND.ZEN == 1 ? true : false;
				this.sevenToggle.isOn = Constants.SETTING.DEFAULT.SOUND.SEVEN == 1 ? true : false;
				this.yoosungToggle.isOn = Constants.SETTING.DEFAULT.SOUND.YOOSUNG == 1 ? true : false;
				this.jaeheeToggle.isOn = Constants.SETTING.DEFAULT.SOUND.JAEHEE == 1 ? true : false;
				this.otherToggle.isOn = Constants.SETTING.DEFAULT.SOUND.OTHER == 1 ? true : false;
				this.extraToggle.isOn = Constants.SETTING.DEFAULT.SOUND.EXTRA == 1 ? true : false;
				// These direct writes store the defaults even for controls already at their
				// default value, whose listeners do not fire.
				PlayerPrefs.SetFloat(Constants.SETTING.PREFS.SOUND.BGM, Constants.SETTING.DEFAULT.SOUND.BGM);
				PlayerPrefs.SetFloat(Constants.SETTING.PREFS.SOUND.SFX, Constants.SETTING.DEFAULT.SOUND.SFX);
				PlayerPrefs.SetFloat(Constants.SETTING.PREFS.SOUND.VOICE, Constants.SETTING.DEFAULT.SOUND.VOICE);
				PlayerPrefs.SetInt(Constants.SETTING.PREFS.SOUND.JUMIN, Constants.SETTING.DEFAULT.SOUND.JUMIN);
				PlayerPrefs.SetInt(Constants.SETTING.PREFS.SOUND.ZEN, Constants.SETTING.DEFAULT.SOUND.ZEN);
				PlayerPrefs.SetInt(Constants.SETTING.PREFS.SOUND.SEVEN, Constants.SETTING.DEFAULT.SOUND.SEVEN);
				PlayerPrefs.SetInt(Constants.SETTING.PREFS.SOUND.YOOSUNG, Constants.SETTING.DEFAULT.SOUND.YOOSUNG);
				PlayerPrefs.SetInt(Constants.SETTING.PREFS.SOUND.JAEHEE, Constants.SETTING.DEFAULT.SOUND.JAEHEE);
				PlayerPrefs.SetInt(Constants.SETTING.PREFS.SOUND.OTHER, Constants.SETTING.DEFAULT.SOUND.OTHER);
				PlayerPrefs.SetInt(Constants.SETTING.PREFS.SOUND.EXTRA, Constants.SETTING.DEFAULT.SOUND.EXTRA);
			});
		}
	}
}
