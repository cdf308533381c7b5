/*
 * Plays sound effects and background music and keeps audio choices in PlayerPrefs. On an instance
 * with player set, Start restores the global mute state and music toggle, and Update starts a new
 * track when the current one runs out; the UI toggles call _Mute and _Tog to change and save these
 * settings. Each effect method puts a fixed or random clip on one shared source and plays it, so a
 * new call cuts off what that source was playing.
 */
using UnityEngine;
using UnityEngine.UI;

public class Sound_Manager : MonoBehaviour {
	
	public AudioSource mega_kill_source;
	public AudioClip[] mega_kill;

	public AudioSource move_source;
	public AudioSource fire_source;

	public AudioSource click_source;
	public AudioClip click;


	public AudioClip flyFall;
	public AudioClip runLoopShift;
	public AudioClip flyIdle;


	public AudioClip[] jump;
	public AudioClip[] kick;

	public bool oneffect;

	public AudioSource sound_source;
	public AudioClip[] damage;

	public AudioClip[] music;
	public AudioSource music_source;
	float track_time_left;
	AudioClip aud;
	public Toggle togle;
	int mus;

	public bool player;

	public Toggle mute_toggle;
	public AudioListener al;

	public void Start(){
		if(player){
			// Mute holds 0 for sound on and 1 for silence; a missing key reads as 0, so a first
			// run starts unmuted.
			if(PlayerPrefs.GetInt("Mute")==0){
				AudioListener.volume=1f;
				mute_toggle.isOn=true;
			}
			if(PlayerPrefs.GetInt("Mute")==1){
				AudioListener.volume=0f;
				mute_toggle.isOn=false;
			}
			// First_Music is set to 1 at the end of every Start, so this first-run branch starts
			// music and saves Music as on only until one Start has finished.
			if(PlayerPrefs.GetInt("First_Music")==0){
				Play_Music();
				PlayerPrefs.SetInt("Music",1);
			}

			if(PlayerPrefs.GetInt("First_Music")==1){
				if(PlayerPrefs.GetInt("Music")==0){
					togle.isOn=false;
				}
				if(PlayerPrefs.GetInt("Music")==1){
					togle.isOn=true;
				}
				if(togle.isOn){
					Play_Music();
				}
			}
		}

		if(oneffect){
			// With oneffect set, one random damage clip plays as soon as the object starts.
			sound_source.GetComponent<AudioSource>().clip=damage[Random.Range(0,damage.Length)];
			sound_source.GetComponent<AudioSource>().Play();
		}

		PlayerPrefs.SetInt("First_Music",1);

	}

	/// <summary>
	/// Reads the toggle's current state, so it must run after the toggle changes; it sets the
	/// listener volume and saves the matching Mute value.
	/// </summary>
	public void _Mute(){
		if(mute_toggle.isOn){
		AudioListener.volume=1f;
			PlayerPrefs.SetInt("Mute",0);
	}
		if(!mute_toggle.isOn){
			AudioListener.volume=0f;
			PlayerPrefs.SetInt("Mute",1);
		}
	}
	public void Play_Music(){
		aud = music[Random.Range(0,music.Length)];
		music_source.GetComponent<AudioSource>().clip=aud;
		music_source.GetComponent<AudioSource>().Play();
		// Update counts this down to decide when to pick the next track.
		track_time_left = aud.length;
	}
	/// <summary>
	/// Turning the toggle on always starts a fresh random track rather than resuming the stopped
	/// one.
	/// </summary>
	public void _Tog(){
		if(togle.isOn){
			Play_Music();
			PlayerPrefs.SetInt("Music",1);
		}

		if(!togle.isOn){
			music_source.GetComponent<AudioSource>().Stop();
			PlayerPrefs.SetInt("Music",0);
		}
	}
	void Update(){
		if(player){
			if(togle.isOn){
				// track_time_left counts down the current clip's length; at zero another random track
				// starts, possibly the same one.
				track_time_left -= Time.deltaTime;
				if (track_time_left <= 0){
					Play_Music();
				}
			}
		}
	}

	public void _MEGAKILL(){
		mega_kill_source.GetComponent<AudioSource>().clip=mega_kill[Random.Range(0,mega_kill.Length)];
		mega_kill_source.GetComponent<AudioSource>().Play();
	}
	public void FlyFall(){
		move_source.GetComponent<AudioSource>().clip = flyFall;
		move_source.GetComponent<AudioSource>().Play();
	}
	public void RunShift(){
		move_source.GetComponent<AudioSource>().clip = runLoopShift;
		move_source.GetComponent<AudioSource>().Play();
	}
	public void Fly(){
		move_source.GetComponent<AudioSource>().clip = flyIdle;
		move_source.GetComponent<AudioSource>().Play();
	}

	public void Jump(){
		move_source.GetComponent<AudioSource>().clip=jump[Random.Range(0,jump.Length)];
		move_source.GetComponent<AudioSource>().Play();
	}

	public void Kick(){
		fire_source.GetComponent<AudioSource>().clip=kick[Random.Range(0,kick.Length)];
		fire_source.GetComponent<AudioSource>().Play();
	}
	public void _ClickSound_Local(AudioClip clip){
		click_source.clip=clip;
		click_source.Play();
	}
	public void _ClickSound_Standard(){
		click_source.clip=click;
		click_source.Play();
	}
}
