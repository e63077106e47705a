/*
 * Handles assembly of the beef burger through one trigger that accepts seven pieces, matched by
 * tag or by name, and places each on the plate at its own height. The tagged piece also stops the
 * steam and swaps hand1 for hand2. The ketchup piece runs a timed sequence: it tilts, the ketchup
 * layer animates, and after 3 s the top bun lowers and the plate becomes draggable. Another 2 s
 * later it reveals the delivery hint used by Deliver_fastfood.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// Beef burger plate; every accepted piece adds one to the static value, and check_complete()
/// clears the step at 7.
/// </summary>
public class beef_burger: MonoBehaviour {

	public GameObject plate;
	public GameObject hand1;
	public GameObject hand2;
	public GameObject ketchuplayer;
	public GameObject topburger;
	public static int value;
	public ParticleSystem hit;
	// Use this for initialization
	void Start () {

		value = 0;
	
	}
		

	public IEnumerator OnTriggerEnter(Collider other)
	{
		// The tag test comes first, so a tagged piece whose name matches a later branch still
		// takes this branch.
		if (other.tag == "chicken"){
			GameObject.Find ("Steam").GetComponent<ParticleSystem>().Stop ();
			hit.gameObject.transform.position = gameObject.transform.position;
			hit.Play(); 
			  
			value = value + 1;
			hand1.SetActive (false);

			Destroy (other.GetComponent<Drag>());
			other.gameObject.transform.parent = plate.transform;
			// Local offset after reparenting. The y values across branches, from 0.203 to 0.416,
			// stack the layers at different heights on the plate.
			other.transform.localPosition = new Vector3 (-0.005f, 0.203f, 0f);
			hand2.SetActive (true);
			check_complete ();


			// Nothing follows this wait, so it only delays the end of the coroutine.
			yield return new WaitForSeconds(3f);
		}
		else if(other.name == "beefburgeronion"){
		
			hit.gameObject.transform.position = gameObject.transform.position;
			hit.Play(); 
			value = value + 1;
			check_complete ();
			Destroy (other.GetComponent<Drag>());
			other.gameObject.transform.parent = plate.transform;
			other.transform.localPosition = new Vector3 (0.012f, 0.244f, 0f);


		}
		else if(other.name == "beefburgerchese"){
			
			hit.gameObject.transform.position = gameObject.transform.position;
			hit.Play(); 
			value = value + 1;
			check_complete ();
			Destroy (other.GetComponent<Drag>());
			other.gameObject.transform.parent = plate.transform;
			other.transform.localPosition = new Vector3 (0.012f, 0.416f, 0f);


		}
		else if(other.name == "beefburgercucam"){
			
			hit.gameObject.transform.position = gameObject.transform.position;
			hit.Play(); 
			value = value + 1;
			check_complete ();
			Destroy (other.GetComponent<Drag>());
			other.gameObject.transform.parent = plate.transform;
			other.transform.localPosition = new Vector3 (0.012f, 0.369f, 0f);


		}
		else if(other.name == "beefburgertomato"){
			
			hit.gameObject.transform.position = gameObject.transform.position;
			hit.Play(); 
			value = value + 1;
			check_complete ();
			Destroy (other.GetComponent<Drag>());
			other.gameObject.transform.parent = plate.transform;
			other.transform.localPosition = new Vector3 (0.012f, 0.244f, 0f);
		}
		else if(other.name == "beefburgerleaf"){
			
			hit.gameObject.transform.position = gameObject.transform.position;
			hit.Play(); 
			value = value + 1;
			check_complete ();
			Destroy (other.GetComponent<Drag>());
			other.gameObject.transform.parent = plate.transform;
			other.transform.localPosition = new Vector3 (0.012f, 0.292f, 0f);
		}
		else if(other.name == "beefburgerketchup"){
			hit.gameObject.transform.position = gameObject.transform.position;
			hit.Play(); 
			value = value + 1;

			iTween.RotateTo (other.gameObject, iTween.Hash ("z", -40f, "time", 1f));
			Destroy (other.gameObject.GetComponent<Drag>());
			// Moved through GameObject.Find by name rather than through other, so this relies on
			// Find returning the entered object; the RotateTo calls use other directly.
			GameObject.Find ("beefburgerketchup").transform.localPosition = new Vector3 (-0.594f, 0.154f, 0f);

			GameObject.Find ("beefburgerketchuplayer").GetComponent<Animator>().enabled = true;
			// check_complete runs before the wait, so with ketchup as the seventh piece, value
			// goes from 6 to 7 and is reset at once.
			check_complete ();
			yield return new WaitForSeconds (3f);
			ketchuplayer.SetActive (true);
			iTween.MoveTo (GameObject.Find("beefburgerketchup"),iTween.Hash("x",-5.11f,"y",1.37f,"islocal",true,"easetype",iTween.EaseType.linear,"time",1f));
			iTween.RotateTo (other.gameObject, iTween.Hash ("z", 0f, "time", 1f));

			GameObject.Find ("beefburgerketchuplayer").GetComponent<Animator>().enabled = false;
			GameObject.Find ("beefburgerketchuplayer").GetComponent<SpriteRenderer>().enabled = false;
			// The top bun goes to local y 0.429, just above the highest layer at 0.416.
			iTween.MoveTo (topburger,iTween.Hash("x",-0.041f,"y",0.429f,"easetype",iTween.EaseType.linear,"islocal",true,"time",2f));

			// The guard keeps the plate from getting a second Drag.
			if (!GameObject.Find("beefburgerplate").GetComponent<Drag>()){
				GameObject.Find("beefburgerplate").AddComponent<Drag> ();
			}

			yield return new WaitForSeconds(2f);
			GameObject.Find ("deliver_hand").GetComponent<SpriteRenderer>().enabled = true;
		}
	}

	void check_complete()
	{
		// Seven pieces make a full burger: the tagged one plus onion, chese, cucam, tomato, leaf
		// and ketchup. Only an exact 7 resets.
		if (value == 7) {
			value = 0;
			hand2.SetActive (false); 
		}
	}
}
