/*
 * Assembles the hot dog on its plate from two pieces matched by name. "sausagketchup" stops the
 * steam, swaps hand1 for hand2 and is parented to the plate. "sausageketchuphotdogs" tilts and
 * starts the layer animation; after 3 s it moves back, the top piece lowers and the plate becomes
 * draggable, and 2 s later the delivery hint appears. Each piece adds one to the static value, and
 * check_complete resets it at 2.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class hotdog_ketchup: MonoBehaviour {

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
		// Matched by name rather than by tag, so the spelling must match the scene object exactly.
		if (other.name == "sausagketchup"){
			
			GameObject.Find ("Steam").GetComponent<ParticleSystem>().Stop ();
			hit.gameObject.transform.position = gameObject.transform.position;
			hit.Play(); 
			  
			value = value + 1;
			hand1.SetActive (false);

			Destroy (other.GetComponent<Drag>());
			other.gameObject.transform.parent = plate.transform;
			other.transform.localPosition = new Vector3 (0.018f, -0.028f, 0f);
			hand2.SetActive (true);
			check_complete ();
		}
		else if(other.name == "sausageketchuphotdogs"){
		
			hit.gameObject.transform.position = gameObject.transform.position;
			hit.Play(); 
			value = value + 1;
			iTween.RotateTo (other.gameObject, iTween.Hash ("z", -40f, "time", 1f));
			Destroy (other.gameObject.GetComponent<Drag>());
			// Placed through GameObject.Find by name, while the rotations use other, so both must
			// refer to the same object.
			GameObject.Find ("sausageketchuphotdogs").transform.localPosition = new Vector3 (-0.559f, 0.008f, 0f);

			GameObject.Find ("sausageketchuphotdogslayer").GetComponent<Animator>().enabled = true;
			// Called before the wait; when both pieces are in, value goes from 1 to 2 and is reset
			// here.
			check_complete ();
		
			yield return new WaitForSeconds (3f);
			ketchuplayer.SetActive (true);
			iTween.MoveTo (GameObject.Find("sausageketchuphotdogs"),iTween.Hash("x",-5.11f,"y",1.37f,"islocal",true,"easetype",iTween.EaseType.linear,"time",1f));
			iTween.RotateTo (other.gameObject, iTween.Hash ("z", 0f, "time", 1f));

			GameObject.Find ("sausageketchuphotdogslayer").GetComponent<Animator>().enabled = false;
			GameObject.Find ("sausageketchuphotdogslayer").GetComponent<SpriteRenderer>().enabled = false;
			iTween.MoveTo (topburger,iTween.Hash("x",-0.024f,"y",0.019f,"easetype",iTween.EaseType.linear,"islocal",true,"time",2f));

			// The guard keeps the plate from getting a second Drag.
			if (!GameObject.Find("sausageketchupplate").GetComponent<Drag>()){
				GameObject.Find("sausageketchupplate").AddComponent<Drag> ();
			}

			yield return new WaitForSeconds(2f);
			GameObject.Find ("deliver_hand").GetComponent<SpriteRenderer>().enabled = true;
		}
	}

	void check_complete()
	{
		// Only an exact 2 resets the count and hides hand2.
		if (value == 2) {
			value = 0;
			hand2.SetActive (false); 
		}
	}
}
