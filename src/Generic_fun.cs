/*
 * Plays the scoop sequence for a tapped flavour button. Start slides contan up to local y 11 and
 * back down. Buton_Fun(n) takes a 1-based n and uses it to index butonarray, pointarray,
 * flayourarray and end_pos: it locks input, enlarges the button, sends the spoon to the flavour
 * point to scoop, reveals the matching named scoop sprite and deliver_hand, then returns the spoon
 * and enables the "deliver" object's collider for the hand-off in Deliver.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class Generic_fun : MonoBehaviour {
	public ParticleSystem hit;
	public GameObject[] butonarray, flayourarray, pointarray, falour1array1;
	public GameObject spoon;
	public Vector3[] end_pos;
	public Vector3 end_pos1;
	public GameObject hand;
	public GameObject[] points;
	public GameObject deliver_hand;
    public GameObject contan;

	void Start () {

		StartCoroutine(wait_movet(0.2f));
	}
    IEnumerator wait_movet(float WaitTime)
    {
        iTween.MoveTo(contan, iTween.Hash("y", 11f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 2f));
        // 2.1 s lets the 2 s climb finish before the 2 s descent starts.
        yield return new WaitForSeconds(2.1f);
        iTween.MoveTo(contan, iTween.Hash("y", 0f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 2f));
    }
	// A flavour button's tap can only call a void method; this starts the scoop for flavour n.
	public void Buton_Click(int n){
		StartCoroutine (Buton_Fun (n));
	}
	public IEnumerator Buton_Fun(int n){
		// n is 1-based, so tapping flavour 3 uses butonarray[2], pointarray[2], flayourarray[2]
		// and end_pos[2].
		hit.gameObject.transform.position = butonarray[n-1].transform.position;
		hit.Play ();
		// Collider input is turned off before any tween starts; the "btn" colliders stay off until
		// Deliver turns them back on.
		disable_inputs ();
		hand.SetActive (false);
		iTween.ScaleTo(butonarray[n-1],iTween.Hash("x",2f,"y",2f,"time",1f,"easetype",iTween.EaseType.linear));
		// Drawn at order 10 while enlarged, and dropped to -10 at the end of the run.
		butonarray[n-1].GetComponent<SpriteRenderer> ().sortingOrder =10;
		iTween.MoveTo (spoon, iTween.Hash ("position", pointarray [n - 1].transform.position, "time", 2f));
		yield return new WaitForSeconds(2.5f);
		// Rebind resets the Animator to its default state, so enabling it replays the scoop
		// animation from the start on every run.
		spoon.GetComponent<Animator> ().Rebind ();
		spoon.GetComponent<Animator> ().enabled = true;
		yield return new WaitForSeconds (0.5f);
		flayourarray[n-1].SetActive(true);
		yield return new WaitForSeconds(1f);
		iTween.ScaleTo(butonarray[n-1],iTween.Hash("x",1f,"y",1f,"time",1f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo (spoon, iTween.Hash ("position", end_pos[n-1], "time", 1f));
		yield return new WaitForSeconds(1.2f);
		// Each branch hides the flavour object and shows deliver_hand; the branches differ only in
		// the scoop sprite's object name.
		if (n==1) {			
			GameObject.Find ("strabry_scope").GetComponent<SpriteRenderer> ().enabled = true;
			flayourarray [n - 1].SetActive (false);
			deliver_hand.SetActive (true);
		} else if (n == 2) {			
			GameObject.Find ("blueberry_scope").GetComponent<SpriteRenderer> ().enabled = true;
			flayourarray [n - 1].SetActive (false);
			deliver_hand.SetActive (true);
		} else if (n == 3) {						
			GameObject.Find ("choclate_scope").GetComponent<SpriteRenderer> ().enabled = true;
			flayourarray [n - 1].SetActive (false);
			deliver_hand.SetActive (true);
		} else if (n == 4) {			
			GameObject.Find ("banana_scope").GetComponent<SpriteRenderer> ().enabled = true;
			flayourarray [n - 1].SetActive (false);
			deliver_hand.SetActive (true);
		} else if (n == 5) {			
			GameObject.Find ("mango_scope").GetComponent<SpriteRenderer> ().enabled = true;
			flayourarray [n - 1].SetActive (false);
			deliver_hand.SetActive (true);
		} else if (n == 6) {			
			GameObject.Find ("vanila_scope").GetComponent<SpriteRenderer> ().enabled = true;
			flayourarray [n - 1].SetActive (false);
			deliver_hand.SetActive (true);
		} else if (n == 7) {			
			GameObject.Find ("cocont_scope").GetComponent<SpriteRenderer> ().enabled = true;
			flayourarray [n - 1].SetActive (false);
			deliver_hand.SetActive (true);
		} else if (n == 8) {			
			GameObject.Find ("orane_scope").GetComponent<SpriteRenderer> ().enabled = true;
			flayourarray [n - 1].SetActive (false);
			deliver_hand.SetActive (true);
		} else if (n == 9) {			
			GameObject.Find ("tutifruti_scope").GetComponent<SpriteRenderer> ().enabled = true;
			flayourarray [n - 1].SetActive (false);
			deliver_hand.SetActive (true);
		}
		yield return new WaitForSeconds(1f);
		// About 6.2 s after the tap (2.5 + 0.5 + 1 + 1.2 + 1) the spoon starts its 2 s return to
		// end_pos1.
		iTween.MoveTo (spoon, iTween.Hash ("position", end_pos1, "time", 2f));
        butonarray[n-1].GetComponent<SpriteRenderer> ().sortingOrder = -10;
		GameObject.Find ("deliver").GetComponent<BoxCollider> ().enabled = true;
        
    }
	void disable_inputs(){
		foreach (GameObject scope in GameObject.FindGameObjectsWithTag("scope")) {
			scope.GetComponent<BoxCollider>().enabled = false;
			scope.GetComponent<Animator> ().enabled = false;
		}
		foreach (GameObject button in GameObject.FindGameObjectsWithTag("btn")) {
			button.GetComponent<BoxCollider>().enabled = false;
		}

		// points must hold at least six entries.
		points [0].GetComponent<BoxCollider>().enabled = false;
		points [1].GetComponent<BoxCollider>().enabled = false;
		points [2].GetComponent<BoxCollider>().enabled = false;
		points [3].GetComponent<BoxCollider>().enabled = false;
		points [4].GetComponent<BoxCollider>().enabled = false;
		points [5].GetComponent<BoxCollider>().enabled = false;
	}
}
