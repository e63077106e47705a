/*
 * Holds the tagged piece for a timed step. Disabling this collider limits it to one piece. After
 * 1.5 s steam starts; 1.5 s later the piece turns part-transparent and draggable again, hand1
 * appears and every "plate" object's collider is enabled.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class burn: MonoBehaviour {
	public GameObject hand;
	public GameObject hand1;
	public ParticleSystem hit;
	// Use this for initialization
	void Start () {
		
		
	}
	
	public IEnumerator OnTriggerEnter(Collider other)
	{
		if (other.tag == "chicken"){

			hit.gameObject.transform.position = gameObject.transform.position;
			hit.Play(); 
			  
			hand.SetActive (false);
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			Destroy (other.GetComponent<Drag>());
			other.transform.localPosition = new Vector3 (2.88f, 0.3f,0f);
			yield return new WaitForSeconds(1.5f);
			GameObject.Find ("Steam").GetComponent<ParticleSystem> ().Play ();
			yield return new WaitForSeconds(1.5f);
			// Color (1, 1, 1, 0.7) keeps the sprite's own colours but sets its alpha to 0.7.
			other.gameObject.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0.7f);
			other.gameObject.AddComponent<Drag> ();
			hand1.SetActive (true);
			foreach (GameObject item in GameObject.FindGameObjectsWithTag("plate")) {
				item.GetComponent<BoxCollider> ().enabled = true;
			}
		}
	}

}
