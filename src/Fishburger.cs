/*
 * Builds the fish burger on a plate from dragged pieces. Each accepted piece plays a hit burst and
 * loses its Drag so it stays put. Most pieces are parented to the plate at a fixed local offset,
 * and each one adds one to the static value. check_complete hides hand2 once five pieces have
 * landed and resets the count. The ketchup piece also drives a timed sequence that lowers the top
 * bun, makes the plate draggable and finally shows the delivery hint that Deliver_fastfood hides
 * again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class Fishburger: MonoBehaviour {

	public GameObject plate;
	public GameObject hand1;
	public GameObject hand2;
	public GameObject ketchuplayer;
	public GameObject topburger;
	/// <summary>
	/// Static count of pieces placed. The five branches below each add one, so a full burger
	/// reaches 5.
	/// </summary>
	public static int value;
	public ParticleSystem hit;
	// Use this for initialization
	void Start () {

		value = 0;
	
	}
		

	public IEnumerator OnTriggerEnter(Collider other)
	{
		if (other.tag == "chicken"){
			// Stops the steam that burn starts, now that the tagged piece has reached the plate.
			GameObject.Find ("Steam").GetComponent<ParticleSystem>().Stop ();
			hit.gameObject.transform.position = gameObject.transform.position;
			hit.Play(); 
			  
			value = value + 1;
			hand1.SetActive (false);

			Destroy (other.GetComponent<Drag>());
			// Parenting before setting localPosition makes the offset relative to the plate, so
			// the piece moves with the plate once the plate gets Drag.
			other.gameObject.transform.parent = plate.transform;
			other.transform.localPosition = new Vector3 (0.012f, 0.116f, 0f);
			hand2.SetActive (true);
			check_complete ();
		
		}
		else if(other.name == "fishburgercapsuim"){
		
			hit.gameObject.transform.position = gameObject.transform.position;
			hit.Play(); 
			value = value + 1;
			check_complete ();
			Destroy (other.GetComponent<Drag>());
			other.gameObject.transform.parent = plate.transform;
			other.transform.localPosition = new Vector3 (0.012f, 0.244f, 0f);


		}
		else if(other.name == "fishburgeronion"){
			
			hit.gameObject.transform.position = gameObject.transform.position;
			hit.Play(); 
			value = value + 1;
			check_complete ();

			Destroy (other.GetComponent<Drag>());
			other.gameObject.transform.parent = plate.transform;
			other.transform.localPosition = new Vector3 (0.012f, 0.116f, 0f);
		}
		else if(other.name == "fishburgerolive"){
			
			hit.gameObject.transform.position = gameObject.transform.position;
			hit.Play(); 
			value = value + 1;
			check_complete ();
			Destroy (other.GetComponent<Drag>());
			other.gameObject.transform.parent = plate.transform;
			other.transform.localPosition = new Vector3 (0.012f, 0.116f, 0f);
		}
		else if(other.name == "fishburgerketchup"){
			hit.gameObject.transform.position = gameObject.transform.position;
			hit.Play(); 
			value = value + 1;
			iTween.RotateTo (other.gameObject, iTween.Hash ("z", -40f, "time", 1f));
			Destroy (other.gameObject.GetComponent<Drag>());
			// The ketchup object is not reparented, so this position is in its current parent's
			// space; MoveTo later slides it back out.
			other.gameObject.transform.localPosition = new Vector3 (-0.7f, 0.12f, 0f);

			GameObject.Find ("fishburgerketchuplayer").GetComponent<Animator>().enabled = true;
			// It is counted before the 3 s wait, so if ketchup is the fifth piece, check_complete
			// clears the count right away.
			check_complete ();
			yield return new WaitForSeconds (3f);
			ketchuplayer.SetActive (true);
			iTween.MoveTo (GameObject.Find("fishburgerketchup"),iTween.Hash("x",-5.11f,"y",1.37f,"islocal",true,"easetype",iTween.EaseType.linear,"time",1f));
			iTween.RotateTo (other.gameObject, iTween.Hash ("z", 0f, "time", 1f));

			GameObject.Find ("fishburgerketchuplayer").GetComponent<Animator>().enabled = false;
			GameObject.Find ("fishburgerketchuplayer").GetComponent<SpriteRenderer>().enabled = false;
			iTween.MoveTo (topburger,iTween.Hash("x",-0.041f,"y",0.35f,"easetype",iTween.EaseType.linear,"islocal",true,"time",2f));

			// Adds Drag only when it is missing, so a repeated run never puts a second Drag on the
			// plate.
			if (!GameObject.Find("fishburgerplate").GetComponent<Drag>()){
				GameObject.Find("fishburgerplate").AddComponent<Drag> ();
			}

			yield return new WaitForSeconds(2f);
			// Shown 2 s later, once the 2 s top-bun move has finished.
			GameObject.Find ("deliver_hand").GetComponent<SpriteRenderer>().enabled = true;
		}
	}

	/// <summary>
	/// Runs after each increment. Only an exact 5 resets value and hides hand2.
	/// </summary>
	void check_complete()
	{
		if (value == 5) {
			value = 0;
			hand2.SetActive (false); 
		}
	}
}
