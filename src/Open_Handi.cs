/*
 * Runs a timed pouring sequence for each named object dropped into this trigger: the object is
 * snapped to one fixed point and tilted, its matching particle system plays, the matching layer
 * object is shown, and then the object is levelled and moved off. Each step unlocks the next by
 * enabling a BoxCollider: bol_onion enables bol_tomato, bol_tomato enables bol_capsium, and
 * bol_rice enables chicken_masalrice, while bol_capsium instead slides common_bool and
 * biryani_layer. The chicken_masalrice step moves handi-cap in and out, replaces the five layers
 * with biryani_rice, starts steam1, enables the handi collider that Tray reacts to, and disables
 * this trigger.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Open_Handi : MonoBehaviour
{
	/// <summary>
	/// Shared burst effect, moved to this object's position and replayed at the start of every
	/// accepted drop.
	/// </summary>
	public ParticleSystem hit;
	/// <summary>
	/// Layer objects switched on when their step finishes pouring; onion, tomato, capsium, rice and
	/// rice_masala are all switched off again when biryani_rice is shown.
	/// </summary>
	public GameObject onion;
	public GameObject tomato;
	public GameObject capsium;
	public GameObject rice;
	public GameObject rice_masala;
	public GameObject biryani_rice;
	/// <summary>
	/// hand1 is hidden while a step runs and shown again when it ends; hand2 is shown only at the
	/// end of the chicken_masalrice step.
	/// </summary>
	public GameObject hand1;
	public GameObject hand2;
	// Start is called before the first frame update
	void Start()
    {
        
    }

	/// <summary>
	/// Unity runs a trigger handler that returns IEnumerator as a coroutine, so each yield pauses
	/// only this sequence. The collider is matched by exact GameObject name, and any other name
	/// does nothing.
	/// </summary>
	public IEnumerator OnTriggerEnter(Collider other)
	{
		if (other.name == "bol_onion")
		{
			// Timing of a step, counted from the drop: tilt to -40 degrees over 1 s, particles
			// start at 1 s, the layer appears at 4 s, particles stop at 5 s, the object is level
			// by 6 s, and then it slides off over 2 s.
			hit.gameObject.transform.position = this.gameObject.transform.position;
			hit.Play();
			hand1.SetActive(false);
			// The Drag component is destroyed before the object is snapped to the pour point,
			// which is the same point in all five branches.
			Destroy(other.gameObject.GetComponent<Drag>());
			other.gameObject.transform.position = new Vector3(-0.376f, 0.497f, 0f);
			iTween.RotateTo(other.gameObject, iTween.Hash("z", -40f, "easetype", iTween.EaseType.linear, "time", 1f));
			yield return new WaitForSeconds(1f);
			// GameObject.Find returns only active objects, so onion_part must be active when this
			// line runs.
			GameObject.Find("onion_part").GetComponent<ParticleSystem>().Play();
			yield return new WaitForSeconds(3f);
			onion.SetActive(true);
			yield return new WaitForSeconds(1f);
			GameObject.Find("onion_part").GetComponent<ParticleSystem>().Stop();
			iTween.RotateTo(other.gameObject, iTween.Hash("z", 0f, "easetype", iTween.EaseType.linear, "time", 1f));
			yield return new WaitForSeconds(1f);
			iTween.MoveTo(other.gameObject, iTween.Hash("x", -2.63f, "y", 0.73f, "easetype", iTween.EaseType.linear, "time", 2f));
			// Enabling bol_tomato's collider is what lets it register in this trigger as the next
			// step.
			GameObject.Find("bol_tomato").GetComponent<BoxCollider>().enabled = true;
			hand1.SetActive(true);
		}
		else if (other.name == "bol_tomato")
		{
			hit.gameObject.transform.position = this.gameObject.transform.position;
			hit.Play();
			hand1.SetActive(false);
			Destroy(other.gameObject.GetComponent<Drag>());
			other.gameObject.transform.position = new Vector3(-0.376f, 0.497f, 0f);
			iTween.RotateTo(other.gameObject, iTween.Hash("z", -40f, "easetype", iTween.EaseType.linear, "time", 1f));
			yield return new WaitForSeconds(1f);
			GameObject.Find("tomato_part").GetComponent<ParticleSystem>().Play();
			yield return new WaitForSeconds(3f);
			tomato.SetActive(true);
			yield return new WaitForSeconds(1f);
			GameObject.Find("tomato_part").GetComponent<ParticleSystem>().Stop();
			iTween.RotateTo(other.gameObject, iTween.Hash("z", 0f, "easetype", iTween.EaseType.linear, "time", 1f));
			yield return new WaitForSeconds(1f);
			iTween.MoveTo(other.gameObject, iTween.Hash("x", -2.96f, "y", -0.05f, "easetype", iTween.EaseType.linear, "time", 2f));
			// Passes the chain on to bol_capsium.
			GameObject.Find("bol_capsium").GetComponent<BoxCollider>().enabled = true;
			hand1.SetActive(true);

		}
		else if(other.name == "bol_capsium")
		{
			hit.gameObject.transform.position = this.gameObject.transform.position;
			hit.Play();
			hand1.SetActive(false);
			Destroy(other.gameObject.GetComponent<Drag>());
			other.gameObject.transform.position = new Vector3(-0.376f, 0.497f, 0f);
			iTween.RotateTo(other.gameObject, iTween.Hash("z", -40f, "easetype", iTween.EaseType.linear, "time", 1f));
			yield return new WaitForSeconds(1f);
			GameObject.Find("capsium_part").GetComponent<ParticleSystem>().Play();
			yield return new WaitForSeconds(3f);
			capsium.SetActive(true);
			yield return new WaitForSeconds(1f);
			GameObject.Find("capsium_part").GetComponent<ParticleSystem>().Stop();
			iTween.RotateTo(other.gameObject, iTween.Hash("z", 0f, "easetype", iTween.EaseType.linear, "time", 1f));
			yield return new WaitForSeconds(1f);
			iTween.MoveTo(other.gameObject, iTween.Hash("x", -3.33f, "y", -0.76f, "easetype", iTween.EaseType.linear, "time", 2f));
			// After this object has slid off, common_bool slides to x -4 and then biryani_layer
			// slides to x 0, each after a 2 s wait; no collider is enabled in this branch.
			yield return new WaitForSeconds(2f);
			iTween.MoveTo(GameObject.Find("common_bool"), iTween.Hash("x", -4f, "easetype", iTween.EaseType.linear, "time", 2f));
			yield return new WaitForSeconds(2f);
			iTween.MoveTo(GameObject.Find("biryani_layer"), iTween.Hash("x", 0f, "easetype", iTween.EaseType.linear, "time", 1f));
			hand1.SetActive(true);
		}
		else if (other.name == "bol_rice")
		{
			hit.gameObject.transform.position = this.gameObject.transform.position;
			hit.Play();
			hand1.SetActive(false);
			Destroy(other.gameObject.GetComponent<Drag>());
			other.gameObject.transform.position = new Vector3(-0.376f, 0.497f, 0f);
			iTween.RotateTo(other.gameObject, iTween.Hash("z", -40f, "easetype", iTween.EaseType.linear, "time", 1f));
			yield return new WaitForSeconds(1f);
			GameObject.Find("rice_part").GetComponent<ParticleSystem>().Play();
			yield return new WaitForSeconds(3f);
			rice.SetActive(true);
			yield return new WaitForSeconds(1f);
			GameObject.Find("rice_part").GetComponent<ParticleSystem>().Stop();
			iTween.RotateTo(other.gameObject, iTween.Hash("z", 0f, "easetype", iTween.EaseType.linear, "time", 1f));
			yield return new WaitForSeconds(1f);
			iTween.MoveTo(other.gameObject, iTween.Hash("x", -2.65f, "y", 0.78f, "easetype", iTween.EaseType.linear, "time", 2f));
			// Passes the chain on to chicken_masalrice.
			GameObject.Find("chicken_masalrice").GetComponent<BoxCollider>().enabled = true;
			hand1.SetActive(true);
		}
		else if (other.name == "chicken_masalrice")
		{
			hit.gameObject.transform.position = this.gameObject.transform.position;
			hit.Play();
			hand1.SetActive(false);
			Destroy(other.gameObject.GetComponent<Drag>());
			other.gameObject.transform.position = new Vector3(-0.376f, 0.497f, 0f);
			iTween.RotateTo(other.gameObject, iTween.Hash("z", -40f, "easetype", iTween.EaseType.linear, "time", 1f));
			yield return new WaitForSeconds(1f);
			GameObject.Find("ricemasala_part").GetComponent<ParticleSystem>().Play();
			yield return new WaitForSeconds(3f);
			rice_masala.SetActive(true);
			yield return new WaitForSeconds(1f);
			GameObject.Find("ricemasala_part").GetComponent<ParticleSystem>().Stop();
			iTween.RotateTo(other.gameObject, iTween.Hash("z", 0f, "easetype", iTween.EaseType.linear, "time", 1f));
			yield return new WaitForSeconds(1f);
			// This object leaves over 1 s rather than 2; 1.5 s later handi-cap moves to local
			// (0.067, -0.101) over 2 s.
			iTween.MoveTo(other.gameObject, iTween.Hash("x", -3.13f, "y", -0.29f, "easetype", iTween.EaseType.linear, "time", 1f));
			yield return new WaitForSeconds(1.5f);
			iTween.MoveTo(GameObject.Find("handi-cap"), iTween.Hash("x", 0.067f, "y", -0.101f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 2f));
			// After 5 s the five separate layers give way to the single biryani_rice object, and
			// then handi-cap slides out to local x 6.15.
			yield return new WaitForSeconds(5f);
			rice_masala.SetActive(false);
			tomato.SetActive(false);
			rice.SetActive(false);
			capsium.SetActive(false);
			onion.SetActive(false);
			biryani_rice.SetActive(true);
			iTween.MoveTo(GameObject.Find("handi-cap"), iTween.Hash("x", 6.15f, "y", -0.101f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 2f));
			// The handi collider is enabled so Tray can accept it, and this object's own collider
			// is turned off so that later drops start no branch.
			GameObject.Find("steam1").GetComponent<ParticleSystem>().Play();
			GameObject.Find("handi").GetComponent<BoxCollider>().enabled = true;
			this.gameObject.GetComponent<BoxCollider>().enabled = false;
			hand2.SetActive(true);

		}

		
	}
}
