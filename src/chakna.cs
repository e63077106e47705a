/*
 * When the object named belna enters, its Animator and roti's Animator run for 3 s. Then roti is
 * deactivated, compl's sprite is shown for Tawa, belna is moved to a fixed local position, and
 * this trigger is disabled.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class chakna : MonoBehaviour
{
	public GameObject hand1;
	public GameObject indian_hand;
	public ParticleSystem hit;
    // Start is called before the first frame update
    void Start()
    {
        
    }

	public IEnumerator OnTriggerEnter(Collider other)
	{
		if (other.name == "belna")
		{
			hit.gameObject.transform.position = this.gameObject.transform.position;
			hit.Play();
			indian_hand.SetActive(false);
			Destroy(other.gameObject.GetComponent<Drag>());
			other.gameObject.GetComponent<Animator>().enabled = true;
			GameObject.Find("roti").GetComponent<Animator>().enabled = true;
			yield return new WaitForSeconds(3f);
			other.gameObject.GetComponent<Animator>().enabled = false;
			GameObject.Find("roti").GetComponent<Animator>().enabled = false;
			GameObject.Find("compl").GetComponent<SpriteRenderer>().enabled = true;
			// roti is found before it is deactivated, because GameObject.Find cannot return it
			// once SetActive(false) has run.
			GameObject.Find("roti").SetActive(false);
			other.transform.localPosition = new Vector3(-3.49f, 0.65f, 0f);
			this.gameObject.GetComponent<BoxCollider>().enabled = false;
			hand1.SetActive(true);
		}
	}
}
