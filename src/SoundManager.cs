/*
 * Scene-persistent audio singleton. It plays one-shot effects and the background clip on the
 * object's own AudioSource, and action sounds on a separate inGameLoopAudioSource. Each play
 * method does nothing when its clip is unassigned. Start applies the isSound mute flag, picks the
 * menu or game background clip depending on isMultipleSounds, and starts the main source if it is
 * idle. The background methods only swap the clip and never call Play themselves.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class SoundManager : Singleton<SoundManager>
{

	/// <summary>
	/// This is a separate source so that action sounds can be stopped without cutting the
	/// background music or the one-shots.
	/// </summary>
	public AudioSource inGameLoopAudioSource;
	
	/// <summary>
	/// When set, Start picks the menu background clip instead of the game clip.
	/// </summary>
	public bool isMultipleSounds;

	
	public AudioClip buttonClickSound;
	public AudioClip button2ClickSound;

	public AudioClip gameOverSound;
	
	public AudioClip finalSound;
	public AudioClip cameraSound;
	public AudioClip dailyBonusSound;
	public AudioClip spraySound;
	public AudioClip sparkleSound;
	public AudioClip buttonSound;
	public AudioClip selectionSound;
	public AudioClip  celebrationSound;
	public AudioClip towelSound;
	public AudioClip showerSound;
	public AudioClip soapSound;
	public AudioClip itemPlaceSound;


	public AudioClip menuBGSound;
	public AudioClip gameBGSound;
	public AudioClip endGameBGSound;
	

	/// <summary>
	/// Start reads this once to set the mute. PlayMuteSound and PlayUnMuteSound keep it in step
	/// with the source.
	/// </summary>
	public bool isSound = true;


	void Awake()
	{
		DontDestroyOnLoad(gameObject);
	}
	
	void Start()
	{
		if (!isSound)
		{
			GetComponent<AudioSource>().mute = true;
		}
		else
		{
			GetComponent<AudioSource>().mute = false;
		}
		
		if (isMultipleSounds)
		{
			PlayMenuBackgroundSound();
		}
		else
		{
			PlayBackgroundSound();
		}
		
		
		// Play is called only when the source is idle, so a source that is already playing is not
		// restarted from the beginning.
		if (!GetComponent<AudioSource>().isPlaying)
		{
			GetComponent<AudioSource>().Play();
		}
	}


   
	public void PlaySpraySound()
	{
		// Any current action sound is stopped first so that only one runs at a time. It stays
		// stopped if the clip is unassigned.
		StopInGameLoop ();
		if (spraySound)
		{
			inGameLoopAudioSource.clip=spraySound;
			inGameLoopAudioSource.Play();
		}
	}

	public void PlayItemPlaceSoundSound()
	{
		if (itemPlaceSound)
		{
			// PlayOneShot overlays the clip without replacing the source's background clip.
			GetComponent<AudioSource>().PlayOneShot(itemPlaceSound);
		}
	}
	
	public void PlaySparkleSound()
	{
		if (sparkleSound)
		{
			GetComponent<AudioSource>().PlayOneShot(sparkleSound);
		}
	}
	
	public void PlaySelectionSound()
	{
		if (selectionSound)
		{
			GetComponent<AudioSource>().PlayOneShot(selectionSound);
		}
	}

	public void PlayCelebrationSound()
	{
		if (celebrationSound)
		{
			GetComponent<AudioSource>().PlayOneShot(celebrationSound);
		}
	}
	
	public void PlayTowelSound()
	{
		StopInGameLoop ();
		if (towelSound)
		{
			inGameLoopAudioSource.clip=towelSound;
			inGameLoopAudioSource.Play();

		}
	}

	public void PlayShowerSound()
	{
		StopInGameLoop ();
		if (showerSound)
		{
			inGameLoopAudioSource.clip=showerSound;
			inGameLoopAudioSource.Play();

		}
	}
	
	public void PlaySoapSound()
	{
		StopInGameLoop ();
		if (soapSound)
		{
			inGameLoopAudioSource.clip=soapSound;
			inGameLoopAudioSource.Play();

		}
	}

	public void StopInGameLoop()
	{
		inGameLoopAudioSource.Stop ();
	}

	public void PlayBackgroundSound()
	{
		if (gameBGSound)
		{
			GetComponent<AudioSource>().clip = gameBGSound;
		}
	}
	
	public void PlayEndGameSound()
	{
		if (endGameBGSound)
		{
			GetComponent<AudioSource>().clip = endGameBGSound;
		}
	}
	
	public void PlayMenuBackgroundSound()
	{
		if (menuBGSound)
		{
			GetComponent<AudioSource>().clip = menuBGSound;
		}
	}
	
	public void PlayButtonClickSound()
	{
		if (buttonClickSound)
		{
			GetComponent<AudioSource>().PlayOneShot(buttonClickSound);
		}
	}
	
	public void PlayButton2Sound()
	{
		if (button2ClickSound)
		{
			GetComponent<AudioSource>().PlayOneShot(button2ClickSound);
		}
	}

	public void PlayGameOverSound()
	{
		if (gameOverSound)
		{
			GetComponent<AudioSource>().PlayOneShot(gameOverSound);
		}
	}
	
	public void PlayFinalSound()
	{
		if (finalSound)
		{
			GetComponent<AudioSource>().PlayOneShot(finalSound);
		}
	}
	
	public void PlayCameraSound()
	{
		if (cameraSound)
		{
			GetComponent<AudioSource>().PlayOneShot(cameraSound);
		}
	}
	
	public void PlayDailyBonusSound()
	{
		if (dailyBonusSound)
		{
			GetComponent<AudioSource>().PlayOneShot(dailyBonusSound);
		}
	}
	
	public void PlayMuteSound()
	{
		isSound = false;
		GetComponent<AudioSource>().mute = true;
	}
	
	public void PlayUnMuteSound()
	{
		isSound = true;
		GetComponent<AudioSource>().mute = false;
	}
}
