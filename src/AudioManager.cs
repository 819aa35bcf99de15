using UnityEngine;

/// <summary>
/// Holds the game's sounds; the stage scripts and SpritChanger play and stop them through it.
/// </summary>
public class AudioManager : MonoBehaviour {

	public AudioSource arrowIndicationSound;
	public AudioSource backgroundSound;
	public AudioSource boardSound;
	public AudioSource bodyFallSound;
	public AudioSource coinSound;
	public AudioSource enenyArrowSound;
	public AudioSource fatVillenDiedSound;
	public AudioSource fatvillenAfraidSound;
	public AudioSource fatvillenHitSound;
	public AudioSource fireSound;
	public AudioSource footstepsSound;
	public AudioSource jungleNightSound;
	public AudioSource lifeSound;
	public AudioSource mainPlayerDied;
	public AudioSource snakeSound;
	public AudioSource swordFirghtSound;
	public AudioSource thinVillenDiedSound;
}
