/*
 * Cycles the sprite renderer through three backgrounds. The first shows for 0.7 seconds, each
 * later switch waits 0.3 seconds, and the fire sound plays each time the third appears. If the
 * sprite is none of the three, the cycle stops.
 */
using UnityEngine;

public class SpritChanger : MonoBehaviour {

	public Sprite firstBackground;
	public Sprite secondBackground;
	public Sprite thirdBackground;
	public AudioManager am;
	float timer=0.7f;
	float delay=0.3f;

	// Use this for initialization
	void Start () {
		gameObject.GetComponent<SpriteRenderer> ().sprite = firstBackground;
		am.backgroundSound.Play ();
	}
	
	// Update is called once per frame
	void Update () {

		timer -= Time.deltaTime; 

		if(timer <= 0){

			if(gameObject.GetComponent<SpriteRenderer>().sprite==firstBackground){
				gameObject.GetComponent<SpriteRenderer>().sprite=secondBackground;
				timer=delay;
			}
			else if(gameObject.GetComponent<SpriteRenderer>().sprite==secondBackground){
				gameObject.GetComponent<SpriteRenderer>().sprite=thirdBackground;
				timer=delay;
				am.fireSound.Play();
			}
			else if(gameObject.GetComponent<SpriteRenderer>().sprite==thirdBackground){
				gameObject.GetComponent<SpriteRenderer>().sprite=firstBackground;
				timer=delay;
			}

		}
	
	}
}
