/*
 * Delivers a finished cone to a customer and switches customers. A "cone"-tagged collider entering
 * the trigger is fixed in place and parented to the first active character, and wait_move then
 * slides that character away. The static istrue, set in Start, decides what follows: the first
 * delivery clears it and brings in the "character2" customer, while a later one plays fireworks
 * and shows game_success.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Deliver : MonoBehaviour
{
	public GameObject deliver_hand;

	public GameObject[] _Characters;
	public static bool istrue;
	public GameObject game_success,health1,health2,deliver;
	public ParticleSystem hit;
	public GameObject callout;
	void Start ()
	{
		istrue = true;		
		StartCoroutine(Wait_Callout(1f));
	
    }
    IEnumerator Wait_Callout(float WaitTime)
    {
        yield return new WaitForSeconds(WaitTime);
        // Bounces the callout in to local (-0.24, 1.09) over 1 s; the 1.5 s hold below leaves it
        // on screen 0.5 s before it bounces out to x 10.
        iTween.MoveTo(callout, iTween.Hash("x", -0.24f, "y", 1.09, "islocal", true, "easetype", iTween.EaseType.easeOutBounce, "time", 1f));
        GameObject.Find("icecream_sound").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(1.5F);
        iTween.MoveTo(callout, iTween.Hash("x", 10f, "y", 1.09, "islocal", true, "easetype", iTween.EaseType.easeInBounce, "time", 1f));        
    }
	public void OnTriggerEnter (Collider other)
	{
		if (other.tag == "cone") {
			hit.gameObject.transform.position = deliver.transform.position;
			hit.Play ();

			deliver_hand.SetActive (false);
			foreach (GameObject plate in GameObject.FindGameObjectsWithTag("plate")) {
				// Sorting order -100 draws every plate, vanilla-flavour and cone sprite, the
				// delivered cone included, behind sprites of higher order.
				plate.GetComponent<SpriteRenderer> ().sortingOrder = -100;
			}
			foreach (GameObject vanila in GameObject.FindGameObjectsWithTag("vanilaflayour")) {
				vanila.GetComponent<SpriteRenderer> ().sortingOrder = -100;
			}
			foreach (GameObject cone in GameObject.FindGameObjectsWithTag("cone")) {
				cone.GetComponent<SpriteRenderer> ().sortingOrder = -100;
			}
			Destroy (other.GetComponent<Drag> ());	
			// The world position is set before parenting; assigning transform.parent keeps that
			// world spot, so the cone then rides along with the character.
			other.transform.position = new Vector3 (-1.8f, 0.43f, 0.03065777f);
			other.transform.localScale = new Vector3 (0.9f, 0.9f, 0.9f);
			// The first active slot in index order takes the cone; if none of the five is active,
			// the cone's parent is left unchanged.
			if (_Characters [0].activeInHierarchy) {
				other.gameObject.transform.parent = _Characters [0].transform;			
			} else if (_Characters [1].activeInHierarchy) {
				other.gameObject.transform.parent = _Characters [1].transform;
			} else if (_Characters [2].activeInHierarchy) {
				other.gameObject.transform.parent = _Characters [2].transform;
			} else if (_Characters [3].activeInHierarchy) {
				other.gameObject.transform.parent = _Characters [3].transform;
			} else if (_Characters [4].activeInHierarchy) {
				other.gameObject.transform.parent = _Characters [4].transform;
			}
			StartCoroutine (wait_move (0.8f));
		}
	}

	IEnumerator wait_move (float WaitTime)
	{
		yield return new WaitForSeconds (WaitTime);
		if (_Characters [0].activeInHierarchy) {
			iTween.MoveTo (_Characters [0], iTween.Hash ("x", -6.5099f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
		} else if (_Characters [1].activeInHierarchy) {
			iTween.MoveTo (_Characters [1], iTween.Hash ("x", -6.5099f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
		} else if (_Characters [2].activeInHierarchy) {
			iTween.MoveTo (_Characters [2], iTween.Hash ("x", -6.5099f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
		} else if (_Characters [3].activeInHierarchy) {
			iTween.MoveTo (_Characters [3], iTween.Hash ("x", -6.5099f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
		} else if (_Characters [4].activeInHierarchy) {
			iTween.MoveTo (_Characters [4], iTween.Hash ("x", -6.5099f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
		}
		// This check runs before istrue is cleared below, so one call takes only one branch: the
		// first delivery swaps customers, and a later one shows game_success after 5 s of
		// fireworks.
		if (!istrue) {
			GameObject.Find ("firworks").GetComponent<ParticleSystem> ().Play ();
			yield return new WaitForSeconds (5f);
			game_success.SetActive (true);
		}
		if (istrue == true) {
			istrue = false;
			yield return new WaitForSeconds (1.5f);
			// PlayerPrefs values are 1-based: a stored 3 selects _Characters[2].
			_Characters [PlayerPrefs.GetInt ("character1") - 1].SetActive (false);
			_Characters [PlayerPrefs.GetInt ("character2") - 1].SetActive (true);
			StartCoroutine (Wait_Callout (1f));
			health1.SetActive (false);
			health2.SetActive (true);
			yield return new WaitForSeconds (0.3f);
			// The first active slot picks the target y; with only the new character active that is
			// its own slot, so character2 = 2 sends it to y -0.73.
			if (_Characters [0].activeInHierarchy) {
				iTween.MoveTo (_Characters [PlayerPrefs.GetInt ("character2") - 1], iTween.Hash ("x", -1.69f, "y", 1.19f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
			} else if (_Characters [1].activeInHierarchy) {
				iTween.MoveTo (_Characters [PlayerPrefs.GetInt ("character2") - 1], iTween.Hash ("x", -1.69f, "y", -0.73, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
			} else if (_Characters [2].activeInHierarchy) {
				iTween.MoveTo (_Characters [PlayerPrefs.GetInt ("character2") - 1], iTween.Hash ("x", -1.69f, "y", 0.36f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
			} else if (_Characters [3].activeInHierarchy) {
				iTween.MoveTo (_Characters [PlayerPrefs.GetInt ("character2") - 1], iTween.Hash ("x", -1.69f, "y", 0.89f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
			} else if (_Characters [4].activeInHierarchy) {
				iTween.MoveTo (_Characters [PlayerPrefs.GetInt ("character2") - 1], iTween.Hash ("x", -2.5f, "y", 1.53f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
			}
            // Turns the "btn" colliders back on, which Generic_fun.disable_inputs and
            // cone_Collision switch off, so the buttons respond again for the second customer.
            foreach (GameObject button in GameObject.FindGameObjectsWithTag("btn"))
            {
                button.GetComponent<BoxCollider>().enabled = true;
            }
        }

   }

	void home ()
	{
		StartCoroutine (LoadScene (1f));
   }

    IEnumerator LoadScene(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        // Set before the load call so the static already holds 0 when LoadingScene starts.
        LoadingScene.SceneNumber = 0;
        Application.LoadLevel("LoadingScene");
    }
}
