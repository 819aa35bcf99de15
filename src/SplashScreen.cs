/*
 * On wake it calls AdsAddDestroy.adddAds. On start it forces landscape and, after time seconds,
 * calls destroyAds and loads SceneName.
 */
using UnityEngine;
using System.Collections;

public class SplashScreen : MonoBehaviour {

	[SerializeField]
	private string SceneName;
	[SerializeField]
	private float time;
	
	// Use this for initialization
	private void Awake()
	{
		AdsAddDestroy.adddAds ();
	}
	void Start () {
		StartCoroutine(MenuScreenLoad(time));
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator MenuScreenLoad(float _delay)
	{
		yield return new WaitForSeconds (_delay);
		AdsAddDestroy.destroyAds ();
		Application.LoadLevel (SceneName);
	}
}
