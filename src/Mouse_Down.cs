/*
 * Plays the hit burst at obj on each click of this object, as long as the static value, set to 0
 * in Start, stays below 2.
 */
using UnityEngine;

public class Mouse_Down : MonoBehaviour {

	public static int value;
	public GameObject obj;
	public ParticleSystem hit;
	// Use this for initialization
	void Start () {
		GameObject.Find ("tk2dCamera").GetComponent<tk2dCamera>().CurrentResolutionOverride.autoScaleMode = tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit;
		value = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void OnMouseDown()
	{
		// value is public static, so any script can raise it to 2 or more to stop these bursts.
		if (value < 2) {
			hit.gameObject.transform.position = obj.transform.position;
			hit.Play ();
		}
	}
}
