using UnityEngine;

/// <summary>
/// Spins the object around Z every frame.
/// </summary>
public class RotationZ : MonoBehaviour {

	public float speed = 100000f;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// speed is in degrees a second, so the step scales with frame time.
		transform.Rotate(0,0,speed*Time.deltaTime);
	}
}
