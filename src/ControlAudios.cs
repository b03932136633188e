/*
 * Plays the game's seven sound effects and applies mute to them. Start takes the AudioSource from
 * each assigned GameObject and applies the mute setting saved in PlayerPrefs. OnSetMute pushes a
 * new mute flag to every source. Each Call…Audio method then plays one sound. The muted field
 * carries the current state between these calls.
 */
using UnityEngine;

public class ControlAudios : MonoBehaviour {
	public GameObject clickS;
	public GameObject tubeS;
	public GameObject deadS;
	public GameObject flipS;
	public GameObject candyS;
	public GameObject perfectS;
	public GameObject scoreS;

	private AudioSource clickAudio;
	private AudioSource tubeAudio;
	private AudioSource deadAudio;
	private AudioSource flipAudio;
	private AudioSource candyAudio;
	private AudioSource perfectAudio;
	private AudioSource scoreAudio;

	private float delayTime;
	private bool hasDie;
	private bool muted;

	// Use this for initialization
	void Start () {
		clickAudio = clickS.GetComponent<AudioSource>();
		tubeAudio = tubeS.GetComponent<AudioSource>();
		deadAudio = deadS.GetComponent<AudioSource>();
		flipAudio = flipS.GetComponent<AudioSource>();
		candyAudio = candyS.GetComponent<AudioSource>();
		scoreAudio = scoreS.GetComponent<AudioSource>();
		perfectAudio = perfectS.GetComponent<AudioSource>();

		// Only a stored value of exactly 1 mutes at start; a missing key or any other value leaves
		// muted false and each source keeps its own mute setting.
		if(PlayerPrefs.HasKey("mute") && PlayerPrefs.GetInt("mute") == 1) {
			muted = true;
			if(clickAudio) {
				clickAudio.mute = muted;
			}
			if(tubeAudio) {
				tubeAudio.mute = muted;
			}
			if(deadAudio) {
				deadAudio.mute = muted;
			}
			if(flipAudio) {
				flipAudio.mute = muted;
			}
			if(candyAudio) {
				candyAudio.mute = muted;
			}
			if(scoreAudio) {
				scoreAudio.mute = muted;
			}
			if(perfectAudio) {
				perfectAudio.mute = muted;
			}
		} else {
		}
	}

	/// <summary>
	/// The method does nothing when the flag already matches. Each source is null-checked because
	/// its GameObject may have no AudioSource.
	/// </summary>
	void OnSetMute (bool m) {
		if(m != muted) {
			muted = m;
			if(clickAudio) {
				clickAudio.mute = muted;
			}
			if(tubeAudio) {
				tubeAudio.mute = muted;
			}
			if(deadAudio) {
				deadAudio.mute = muted;
			}
			if(flipAudio) {
				flipAudio.mute = muted;
			}
			if(candyAudio) {
				candyAudio.mute = muted;
			}
			if(scoreAudio) {
				scoreAudio.mute = muted;
			}
			if(perfectAudio) {
				perfectAudio.mute = muted;
			}
		}
	}

	/// <summary>
	/// All seven Call…Audio methods stop their source first if it is playing, so every call replays
	/// the clip from the beginning.
	/// </summary>
	void CallPerfectAudio () {
		if(perfectAudio.isPlaying) {
			perfectAudio.Stop();
		}
		perfectAudio.Play();
	}

	void CallScoreAudio () {
		if(scoreAudio.isPlaying) {
			scoreAudio.Stop();
		}
		scoreAudio.Play();
	}

	void CallClickAudio () {
		if(clickAudio.isPlaying) {
			clickAudio.Stop();
		}
		clickAudio.Play();
	}

	void CallTubeAudio () {
		if(tubeAudio.isPlaying) {
			tubeAudio.Stop();
		}
		tubeAudio.Play();
	}

	void CallDeadAudio () {
		if(deadAudio.isPlaying) {
			deadAudio.Stop();
		}
		deadAudio.Play();
	}

	void CallFlipAudio () {
		if(flipAudio.isPlaying) {
			flipAudio.Stop();
		}
		flipAudio.Play();
	}

	void CallCandyAudio () {
		if(candyAudio.isPlaying) {
			candyAudio.Stop();
		}
		candyAudio.Play();
	}
}
