/*
 * Plays the splash sequence. The overlay fades out, a random voice clip plays, then the overlay
 * fades back in and the title scene loads. Each 1.1 s wait outlasts its 1 s tween, so a fade
 * finishes before the next step begins.
 */
namespace Mystic.Splash
{
	using System.Collections;
	using Config;
	using Control;
	using DG.Tweening;
	using UnityEngine;
	using UnityEngine.UI;

	public class BoardManager : MonoBehaviour 
	{
		public Image fadeImage;
		public AudioSource audioSource;
		public AudioClip[] splashVoice = new AudioClip[8];

		// Use this for initialization
		void Start () 
		{
			// The main-thread queue must exist before the first Enqueue on the login path.
			Threading.MainThread.Construct();
			StartCoroutine (StartFlow());
		}

		private IEnumerator StartFlow()
		{
			GamePlay.UseAssetBundle = false;
			int randomInt = 0;
			yield return new WaitForSeconds(0.5f);
			this.fadeImage.DOFade(0, 1);
			yield return new WaitForSeconds(1.1f);
			// The int overload excludes 8, giving 0 to 7, one per slot of splashVoice.
			randomInt = Random.Range(0, 8);
			this.audioSource.clip = splashVoice[randomInt];
			this.audioSource.Play();
			yield return new WaitForSeconds(2.0f);
			this.fadeImage.DOFade(1, 1);
			yield return new WaitForSeconds(1.1f);
			Level.LoadScene(Constants.LEVELS.TITLE, true);
		}
	}
}
