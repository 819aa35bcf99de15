/*
 * Keeps one polygon collider from the serialized array enabled at a time, switching it when
 * SetColliderForSprite receives a sprite index.
 */
using UnityEngine;

public class PlayerScriptCol : MonoBehaviour {

	[SerializeField]
	private PolygonCollider2D[] colliders;
	
	private int currentColliderIndex;

	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

	}

	void OnTriggerEnter2D(Collider2D other){
		if (other.gameObject.tag == "mainplayer") {
			
			
		}
		
		if (other.gameObject.tag == "rightenemy") {
			
			
		}
		
		
	}

	


	public void SetColliderForSprite(int spriteNum)
	{
		// spriteNum must be a valid index; the previously enabled collider is turned off first.
		colliders [currentColliderIndex].enabled = false;
		currentColliderIndex = spriteNum;
		colliders [currentColliderIndex].enabled = true;

	}
	



}
