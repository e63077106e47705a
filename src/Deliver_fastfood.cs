/*
 * Runs the delivery step of a two-customer round. Start sets istrue and asks FastFood_Character
 * for the first order. When an object tagged "cone" enters this trigger, a burst plays, the
 * delivery hint hides, the item's Drag is removed and wait_charc starts. On the first delivery
 * istrue is still true, so wait_charc walks the first customer off, brings in the second, asks for
 * the next order and clears istrue. The next delivery finds istrue false and plays the fireworks
 * and success sequence instead.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;


public class Deliver_fastfood: MonoBehaviour {
	public GameObject[] _Characters;
	/// <summary>
	/// Static flag read by wait_charc: true while the first customer is being served, false once
	/// the second customer has been brought in.
	/// </summary>
	public static bool istrue;
	public GameObject frying;
	public GameObject hand1;
	public GameObject game_success;
	public GameObject health1;
	public GameObject health2;
	public ParticleSystem hit;
	// Use this for initialization
	void Start () {
		istrue = true;
		GameObject.Find ("character").GetComponent<FastFood_Character>().Generic_Method ();
	}
	
	/// <summary>
	/// Unity runs this as a coroutine because it returns IEnumerator, which lets it wait 2 s before
	/// sliding the delivered item away.
	/// </summary>
	public IEnumerator OnTriggerEnter(Collider other)
	{
		if (other.tag == "cone"){

			hit.gameObject.transform.position = gameObject.transform.position;
			hit.Play (); 
		
			GameObject.Find ("deliver_hand").GetComponent<SpriteRenderer>().enabled = false;
			Destroy (other.gameObject.GetComponent<Drag>());
			StartCoroutine (wait_charc(2f));

		
			// PlayerPrefs "character1" holds a 1-based pick, so a stored 3 selects _Characters[2].
			// That customer is still active only on the first delivery; wait_charc deactivates it,
			// so on a second delivery the item stays where it landed.
			if (_Characters [PlayerPrefs.GetInt ("character1")-1].activeInHierarchy) {
				yield return new WaitForSeconds (2f);
				iTween.MoveTo (other.gameObject, iTween.Hash ("x", 7f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1.5f));
			}
		
		}
	}
	 IEnumerator wait_charc(float WaitTime){
		yield return new WaitForSeconds (WaitTime);


		// Testing the false case before the true case means each call runs only one branch,
		// because the true branch clears istrue only at its very end.
		if (!istrue) {
		
			GameObject.Find ("firworks").GetComponent<ParticleSystem>().Play ();
			yield return new WaitForSeconds(5f);
			game_success.SetActive (true);
		}
		if (istrue) {
			
				iTween.MoveTo (_Characters [PlayerPrefs.GetInt ("character1")-1], iTween.Hash ("x", 7f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1.5f));
				yield return new WaitForSeconds (1.8f);
				_Characters [PlayerPrefs.GetInt ("character1")-1].SetActive (false);
			// The second customer is switched on only after the first is hidden, which the
			// position chain below relies on.
			_Characters [PlayerPrefs.GetInt ("character2")-1].SetActive (true);
							
				GameObject.Find ("character").GetComponent<FastFood_Character>().Generic_Method ();
			print (FastFood_Character.item_num);
			
	     
				health1.SetActive (false);
				health2.SetActive (true);
				frying.GetComponent<BoxCollider> ().enabled = true;
				hand1.SetActive (true);

			// With the first customer hidden, and if no other character is active, the active
			// index is the second pick's, so this chain picks its standing spot. For example, a
			// "character2" of 2 leaves index 1 active and moves it to local (1.69, -0.73).
			if (_Characters [0].activeInHierarchy) {
				iTween.MoveTo (_Characters [PlayerPrefs.GetInt ("character2")-1], iTween.Hash ("x", 1.69f,"y",1.19f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
			} else if (_Characters [1].activeInHierarchy) {
				iTween.MoveTo (_Characters [PlayerPrefs.GetInt ("character2")-1], iTween.Hash ("x", 1.69f,"y",-0.73, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
			} else if (_Characters [2].activeInHierarchy) {
				iTween.MoveTo (_Characters [PlayerPrefs.GetInt ("character2")-1], iTween.Hash ("x", 1.69f,"y", 0.36f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
			} else if (_Characters [3].activeInHierarchy) {
				iTween.MoveTo (_Characters [PlayerPrefs.GetInt ("character2")-1], iTween.Hash ("x", 1.69f,"y",0.89f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
			} else if (_Characters [4].activeInHierarchy) {
				iTween.MoveTo (_Characters [PlayerPrefs.GetInt ("character2")-1], iTween.Hash ("x", 0.54f,"y",1.53f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
			}

			istrue = false;
		}
	}
}
