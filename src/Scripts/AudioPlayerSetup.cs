using UnityEngine;

//attached in game and game scene it brightens in 
//attached to object containing the 'LevelLoader' script
//asisted by instance of the MusicSource script

[System.Serializable]
public class AudioPlayerSetup: MonoBehaviour
{
	
	/// <summary>
	/// Filled only by Main and cleared on quit.
	/// </summary>
	public static AudioPlayerSetup iAudioPlayer;
	
	public void OnApplicationQuit()
	{
		//clear the static audio player reference on quit
		iAudioPlayer = null;

	}

	public void Awake()
	{
	//declare music source to stay loaded across scene changes...
	DontDestroyOnLoad(this);
	}
	
	
	//music source is active and plays music track
	GameObject goHolder;

	//choice of background track within the in-game scene
	public AudioClip GameAudio;
	
	//choice of background track within the menu scene
	public AudioClip MenuAudio;

	public void Start()
	{
		// Menu music starts here. Because the object persists across levels, this Start runs once
		// for the object.
		PlayMenuAudio();
	}


	public void PlayGameAudio()
	{
		// Each call makes a new audio object and overwrites goHolder, so StopAudio removes only
		// the most recent one.
		GameObject go = new GameObject("GameAudio");
		go.AddComponent("AudioSource");
		go.audio.clip = GameAudio;
		// The music keeps its own level when AudioListener.volume changes.
		go.audio.ignoreListenerVolume = true;
		go.audio.Play();
		goHolder = go;
	}

	public void PlayMenuAudio()
	{
		GameObject go = new GameObject("MenuAudio");
		go.AddComponent("AudioSource");
		go.audio.clip = MenuAudio;
		go.audio.ignoreListenerVolume = true;
		go.audio.Play();
		goHolder = go;
	}

	public void StopAudio()
	{
		Destroy(goHolder);
	}

	//locate the audio player instance
	public void Main()
	{
		
		iAudioPlayer = FindObjectOfType(typeof(AudioPlayerSetup)) as AudioPlayerSetup;
	}
}
