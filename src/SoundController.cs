using UnityEngine;

/// <summary>
/// The scene's sound player. SoundPlay(n) plays sounds[n] once on this object's AudioSource and keeps n in
/// lastPlayed. CallBGMStop stops the music source bgm (on battle win, loss or time over).
/// </summary>
public class SoundController : MonoBehaviour {
	public AudioClip[] sounds;
	public AudioSource bgm;
	public int lastPlayed = -1;

	public void SoundPlay (int n) {
		lastPlayed = n;
		GetComponent<AudioSource> ().PlayOneShot (sounds != null && n < sounds.Length ? sounds[n] : null);
	}

	public void CallBGMStop () {
		bgm.Stop ();
	}
}
