/*
 * Sets the tk2dCamera object's auto-scale to StretchToFit, shows a bottom-centre banner ad, and
 * brings in the customer stored under PlayerPrefs "character1", a 1-based index into _Characters.
 */
using UnityEngine;

public class Get_Character : MonoBehaviour {
	public GameObject[] _Characters;

	
	void Start () {
		GameObject.Find ("tk2dCamera").GetComponent<tk2dCamera> ().CurrentResolutionOverride.autoScaleMode = tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit;

		TeldetixAli.ShowAddBanner (TeldetixAli.TeldetixAdPostion.BottomCenter);
		_Characters [PlayerPrefs.GetInt ("character1") - 1].SetActive (true);
		// The first active slot in index order picks the target: slots 0 to 3 go to x -1.69 with y
		// 1.19, -0.73, 0.36 and 0.89, and slot 4 goes to (-2.5, 1.53); Deliver.wait_move uses the
		// same table for the second customer.
		if (_Characters [0].activeInHierarchy) {
			iTween.MoveTo (_Characters [PlayerPrefs.GetInt ("character1") - 1], iTween.Hash ("x", -1.69f, "y", 1.19f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));		
		} else if (_Characters [1].activeInHierarchy) {
			iTween.MoveTo (_Characters [PlayerPrefs.GetInt ("character1") - 1], iTween.Hash ("x", -1.69f, "y", -0.73, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));		
		} else if (_Characters [2].activeInHierarchy) {
			iTween.MoveTo (_Characters [PlayerPrefs.GetInt ("character1") - 1], iTween.Hash ("x", -1.69f, "y", 0.36f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));		
		} else if (_Characters [3].activeInHierarchy) {
			iTween.MoveTo (_Characters [PlayerPrefs.GetInt ("character1") - 1], iTween.Hash ("x", -1.69f, "y", 0.89f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));		
		} else if (_Characters [4].activeInHierarchy) {
			iTween.MoveTo (_Characters [PlayerPrefs.GetInt ("character1") - 1], iTween.Hash ("x", -2.5f, "y", 1.53f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));		
		}
	}

	
	void Update () {
		
	}
}
