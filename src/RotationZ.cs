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
		// The angle step is speed times 100000 per frame and does not scale with frame time.
		transform.Rotate(0,0,speed*100000f);
	}
}
