/*
 * When the object named compl enters, it is snapped to a local position and scaled to 0.7, and
 * steam3 plays. After 3 s its sprite is hidden and rotifinal's sprite and collider are enabled, so
 * that indian_thal can accept rotifinal.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Tawa : MonoBehaviour
{
    // Start is called before the first frame update
	public GameObject hand1;
	public GameObject hand2;
	public ParticleSystem hit;
    void Start()
    {
        
    }

	public IEnumerator OnTriggerEnter(Collider other)
	{
		if (other.name == "compl")
		{
			hit.gameObject.transform.position = this.gameObject.transform.position;
			hit.Play();
			hand1.SetActive(false);
			Destroy(other.gameObject.GetComponent<Drag>());
			other.gameObject.transform.localPosition = new Vector3(0.687f, -0.276f, 0f);
			other.gameObject.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
			// Turning this collider off at once keeps a second entry from restarting the sequence
			// during the 3 s wait.
			this.gameObject.GetComponent<BoxCollider>().enabled = false;
			GameObject.Find("steam3").GetComponent<ParticleSystem>().Play();
			yield return new WaitForSeconds(3f);
			other.GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("rotifinal").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("rotifinal").GetComponent<BoxCollider>().enabled = true;
			hand2.SetActive(true);
		}
	}
}
