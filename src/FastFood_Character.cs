/*
 * Shows the customers and their orders. Start sets the tk2d camera to stretch to fit, requests a
 * bottom-left banner, activates the first picked character and slides it to the spot tied to its
 * index. Generic_Method, called from Deliver_fastfood, advances the static item_num, shows that
 * order's item, plays its clip and starts wait_callout to pop its callout.
 */
using UnityEngine;
using System.Collections;

public class FastFood_Character : MonoBehaviour {
	
	public GameObject[] _Characters;
	/// <summary>
	/// Static, so the count is shared with Deliver_fastfood and outlives this component; it runs 1
	/// to 7 while an order is shown.
	/// </summary>
	public static int item_num = 0;
	public GameObject[] item;
	public GameObject[] callout;
	public GameObject[] clip;

	void Start () {
		GameObject.Find ("tk2dCamera").GetComponent<tk2dCamera>().CurrentResolutionOverride.autoScaleMode = tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit;
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.BottomLeft);
		// The stored pick is 1-based. The if-chain below then finds this character by index,
		// provided no other entry in the array starts active.
		_Characters [PlayerPrefs.GetInt ("character1")-1].SetActive (true);

		if (_Characters [0].activeInHierarchy) {
			iTween.MoveTo (_Characters [PlayerPrefs.GetInt ("character1")-1], iTween.Hash ("x", 1.69f, "y", 1.19f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
		} else if (_Characters [1].activeInHierarchy) {
			iTween.MoveTo (_Characters [PlayerPrefs.GetInt ("character1")-1], iTween.Hash ("x", 1.69f, "y", -0.73, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
		} else if (_Characters [2].activeInHierarchy) {
			iTween.MoveTo (_Characters [PlayerPrefs.GetInt ("character1")-1], iTween.Hash ("x", 1.69f, "y", 0.36f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
		} else if (_Characters [3].activeInHierarchy) {
			iTween.MoveTo (_Characters [PlayerPrefs.GetInt ("character1")-1], iTween.Hash ("x", 1.69f, "y", 0.89f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
		} else if (_Characters [4].activeInHierarchy) {
			iTween.MoveTo (_Characters [PlayerPrefs.GetInt ("character1")-1], iTween.Hash ("x", 0.54f, "y", 1.53f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));

		}
	}

	public void Generic_Method()
	{

		item_num = item_num + 1;

		// Hides every item up to and including the new one before showing it. For example,
		// item_num going from 2 to 3 hides items 0 to 2, which includes the previous order at
		// index 1, then shows item 2 and plays clip 2.
		for (int i = 0; i<item_num;i++)
		{
			item [i].SetActive (false);
		}
		item [item_num-1].SetActive (true);
		clip [item_num - 1].GetComponent<AudioSource> ().Play ();
		StartCoroutine (wait_callout(0.1f));

		// The reset comes after showing, so the seventh call still displays item 6 and the call
		// after it starts over at item 0.
		if (item_num == 7) {
			item_num = 0;
		}
	}
	/// <summary>
	/// Takes the order shown before its first wait, as Generic_Method resets item_num to 0 after
	/// the seventh; that order's callout grows in and hides 4 s later.
	/// </summary>
	IEnumerator wait_callout(float WaitTime)
	{
		int shown = item_num;
		yield return new WaitForSeconds (WaitTime);
		iTween.ScaleTo (callout [shown - 1], iTween.Hash ("x", 1f, "y", 1f, "easetype", iTween.EaseType.linear, "time", 1f));
		yield return new WaitForSeconds (4f);
		callout [shown - 1].SetActive (false);
	}
}
