using System.Collections;
using UnityEngine;

/// <summary>
/// The loading scene: after a short wait it loads scene SceneNumber.
/// </summary>
public class LoadingScene : MonoBehaviour {

	public static int SceneNumber;

	void Start () {
		StartCoroutine (wait_load (1f));
	}

	IEnumerator wait_load (float WaitTime) {
		yield return new WaitForSeconds (WaitTime);
		Application.LoadLevel (SceneNumber);
	}
}
