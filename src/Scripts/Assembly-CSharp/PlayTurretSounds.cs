/*
 * Plays turret announcements from a one-slot mailbox. Other code writes a name into
 * GameManager.playWhichTurretSound. Each frame, when sound effects are allowed and the AudioSource
 * is idle, the matching clip is played and the name is cleared.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayTurretSounds : MonoBehaviour
{
	/// <summary>
	/// Each clip plays for the request name equal to its field name, except megablastAquired.
	/// </summary>
	public AudioClip directHit ;
	public AudioClip radiusHit ;
	public AudioClip armorWarning ;
	public AudioClip turretDestroyed ;
	public AudioClip nukeDeployed ;
	public AudioClip nukeEnabled ;
	public AudioClip wellDone ;
	public AudioClip armourRestored ;
	public AudioClip bonusAnnounce ;
	public AudioClip shieldEnabled ;
	public AudioClip shieldAquired ;
	public AudioClip megablastAquired ;
	public AudioClip enemyDeployed ;
	public AudioClip rotSaved ;
	public AudioClip rotRestored ;
	public AudioClip missilesAquired ;
	public AudioClip missileDeployed ;
	public AudioClip missilesDepleated ;
	public AudioClip megahealthEnabled ;
	public void Update()
	{
		// While a clip plays the request waits; a newer name written meanwhile replaces it, so
		// only the latest is heard.
		if (GameManager.instance.can_sfx() && !(GameManager.playWhichTurretSound == "") && !audio.isPlaying)
		{
			// Read once into a local so every comparison sees the same value.
			string playWhichTurretSound = GameManager.playWhichTurretSound;
			if (playWhichTurretSound == "directHit")
			{
				audio.clip = directHit;
				audio.Play();
			}
			else if (playWhichTurretSound == "radiusHit")
			{
				audio.clip = radiusHit;
				audio.Play();
			}
			else if (playWhichTurretSound == "armorWarning")
			{
				audio.clip = armorWarning;
				audio.Play();
			}
			else if (playWhichTurretSound == "turretDestroyed")
			{
				audio.clip = turretDestroyed;
				audio.Play();
			}
			else if (playWhichTurretSound == "nukeDeployed")
			{
				audio.clip = nukeDeployed;
				audio.Play();
			}
			else if (playWhichTurretSound == "nukeEnabled")
			{
				audio.clip = nukeEnabled;
				audio.Play();
			}
			else if (playWhichTurretSound == "wellDone")
			{
				audio.clip = wellDone;
				audio.Play();
			}
			else if (playWhichTurretSound == "armourRestored")
			{
				audio.clip = armourRestored;
				audio.Play();
			}
			else if (playWhichTurretSound == "bonusAnnounce")
			{
				audio.clip = bonusAnnounce;
				audio.Play();
			}
			else if (playWhichTurretSound == "shieldEnabled")
			{
				audio.clip = shieldEnabled;
				audio.Play();
			}
			else if (playWhichTurretSound == "shieldAquired")
			{
				audio.clip = shieldAquired;
				audio.Play();
			}
			else if (playWhichTurretSound == "rotSaved")
			{
				audio.clip = rotSaved;
				audio.Play();
			}
			else if (playWhichTurretSound == "rotRestored")
			{
				audio.clip = rotRestored;
				audio.Play();
			}
			else if (playWhichTurretSound == "nukeAquired")
			{
				audio.clip = megablastAquired;
				audio.Play();
			}
			else if (playWhichTurretSound == "enemyDeployed")
			{
				audio.clip = enemyDeployed;
				audio.Play();
			}
			else if (playWhichTurretSound == "missilesAquired")
			{
				audio.clip = missilesAquired;
				audio.Play();
			}
			else if (playWhichTurretSound == "missileDeployed")
			{
				audio.clip = missileDeployed;
				audio.Play();
			}
			else if (playWhichTurretSound == "missilesDepleated")
			{
				audio.clip = missilesDepleated;
				audio.Play();
			}
			else if (playWhichTurretSound == "megahealthEnabled")
			{
				audio.clip = megahealthEnabled;
				audio.Play();
			}
			// Cleared even when no branch matched, so unknown names are dropped without sound.
			GameManager.playWhichTurretSound = "";
		}
	}
	public void Main()
	{
	}
}
