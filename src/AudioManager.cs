/*
 * Plays background music and sound effects through one AudioSource held in static fields, so other
 * scripts call music, play and volume without needing a reference to the component. Start fills
 * those fields from Resources, so the static calls work only after this object's Start has run.
 * DontDestroyOnLoad keeps the object across scene loads.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour {

	/* runtime param */
	static AudioClip main_theme, play_theme;
	static AudioClip snd_open, snd_click, snd_slide;
	static AudioClip snd_beat, snd_robot, snd_ruffle, snd_laser, snd_lift, snd_walk;
	static AudioSource audioSource;

	// Use this for initialization
	void Awake() {
		// Kept alive across scene loads so that the static audioSource set in Start keeps pointing
		// at a live component.
		DontDestroyOnLoad (this.gameObject);
	}

	// Use this for initialization
	void Start () {
		/* setup up the audio clip */
		audioSource = GetComponent<AudioSource>();

		/* load the audio */
		main_theme = Resources.Load("Audio/main_theme") as AudioClip;
		play_theme = Resources.Load("Audio/play_theme") as AudioClip;
		snd_open = Resources.Load("Audio/open") as AudioClip;
		snd_beat = Resources.Load("Audio/beat") as AudioClip;
		snd_click = Resources.Load("Audio/click") as AudioClip;
		snd_slide = Resources.Load("Audio/slide") as AudioClip;
		snd_robot = Resources.Load("Audio/robot") as AudioClip;
		snd_ruffle = Resources.Load("Audio/ruffle") as AudioClip;
		snd_laser = Resources.Load("Audio/laser") as AudioClip;
		snd_lift = Resources.Load("Audio/lift") as AudioClip;
		snd_walk = Resources.Load("Audio/walk") as AudioClip;
	}

	/* subroutine: handle music */
	public static void music(string command) {
		/* switch audio clip */
		if (command == "main") { 
			// Asking for the clip that is already assigned returns early, so the music keeps
			// playing instead of restarting. Any command other than main or play leaves the clip
			// as it is and calls Play on it again.
			if (audioSource.clip == main_theme) { return; }
			audioSource.clip = main_theme; 
		}
		if (command == "play") { 
			if (audioSource.clip == play_theme) { return; }
			audioSource.clip = play_theme; 
		}

		/* start playing */
		audioSource.Play ();
	}

	/* subroutine: one-shot sound effects */
	public static void play(string command) {
		// Each command is compared with every name, and an unknown string plays nothing.
		// PlayOneShot mixes the effect over the current music on the same source without replacing
		// the clip.
		if (command == "open") { audioSource.PlayOneShot(snd_open); }
		if (command == "beat") { audioSource.PlayOneShot(snd_beat); }
		if (command == "click") { audioSource.PlayOneShot(snd_click); }
		if (command == "slide") { audioSource.PlayOneShot(snd_slide); }
		if (command == "robot") { audioSource.PlayOneShot(snd_robot); }
		if (command == "ruffle") { audioSource.PlayOneShot(snd_ruffle); }
		if (command == "laser") { audioSource.PlayOneShot(snd_laser); }
		if (command == "lift") { audioSource.PlayOneShot(snd_lift); }
		if (command == "walk") { audioSource.PlayOneShot(snd_walk); }
	}
	
	/* subroutine: for configuration of options menu */
	public static void volume(float vol){
		// Scales both the music and the one-shot effects, since they share this source.
		audioSource.volume = vol;
	}
}
