/*
 * Places a dragged cone on its stand. When a "cone"-tagged collider enters, input is locked, the
 * cone loses its Drag component, the vanila object's collider and vanila_hand come on, and hand is
 * hidden. A cone named type1(Clone) through type9(Clone), the names Unity gives instantiated
 * copies, is moved onto point, and the hit effect plays there for every type but type8; any other
 * name leaves the cone where it was.
 */
using UnityEngine;

public class cone_Collision : MonoBehaviour
{

	public ParticleSystem hit;
	public GameObject vanila;
	public GameObject vanila_hand;
	public GameObject hand,point;
	public GameObject[] collider_array;
	void Start ()
	{

	}

	public void OnTriggerEnter (Collider other)
	{
		if (other.tag == "cone") {
			foreach (GameObject scope in GameObject.FindGameObjectsWithTag("scope")) {
				scope.GetComponent<BoxCollider>().enabled = false;
				scope.GetComponent<Animator> ().enabled = false;
			}
			foreach (GameObject button in GameObject.FindGameObjectsWithTag("btn")) {
				button.GetComponent<BoxCollider>().enabled = false;
			}

			// collider_array must hold at least six entries.
			collider_array [0].GetComponent<BoxCollider>().enabled = false;
			collider_array [1].GetComponent<BoxCollider>().enabled = false;
			collider_array [2].GetComponent<BoxCollider>().enabled = false;
			collider_array [3].GetComponent<BoxCollider>().enabled = false;
			collider_array [4].GetComponent<BoxCollider>().enabled = false;
			collider_array [5].GetComponent<BoxCollider>().enabled = false;


			Destroy (other.GetComponent<Drag> ());

			// vanila's collider comes on after the scope, button and array colliders are switched
			// off above.
			vanila.GetComponent<BoxCollider> ().enabled = true;
			vanila_hand.SetActive(true);
			// vanila_hand is placed at local (0.89, 1.7, 0) each time it is shown.
			vanila_hand.transform.localPosition = new Vector3(0.89f,1.7f,0);
			hand.SetActive (false);

			if (other.name == "type1(Clone)") {		
				hit.gameObject.transform.position = point.transform.position;
				hit.Play ();
				// point's world position is written as the cone's local position; the two agree
				// only when the cone has no parent or a parent with an identity transform.
				other.transform.localPosition = point.gameObject.transform.position;

			} else if (other.name == "type2(Clone)") {
				hit.gameObject.transform.position = point.transform.position;
				hit.Play ();
				other.transform.localPosition = point.gameObject.transform.position;

			} else if (other.name == "type3(Clone)") {
				hit.gameObject.transform.position = point.transform.position;
				hit.Play ();
				other.transform.localPosition = point.gameObject.transform.position;
			} else if (other.name == "type4(Clone)") {
				hit.gameObject.transform.position = point.transform.position;
				hit.Play ();
				other.transform.localPosition = point.gameObject.transform.position;
            }
            else if (other.name == "type5(Clone)")
            {
				hit.gameObject.transform.position = point.transform.position;
				hit.Play();
				other.transform.localPosition = point.gameObject.transform.position;
            }
            else if (other.name == "type6(Clone)")
            {
				hit.gameObject.transform.position = point.transform.position;
				hit.Play();
				other.transform.localPosition = point.gameObject.transform.position;
            }
            else if (other.name == "type7(Clone)")
            {
				hit.gameObject.transform.position = point.transform.position;
				hit.Play();
				other.transform.localPosition = point.gameObject.transform.position;
            }
            else if (other.name == "type8(Clone)")
            {            
				// type8 is moved like the others, but without the hit effect.
				other.transform.localPosition = point.gameObject.transform.position;
            }
            else if (other.name == "type9(Clone)")
            {
				hit.gameObject.transform.position = point.transform.position;
				hit.Play();
				other.transform.localPosition = point.gameObject.transform.position;
            }
		}
	}
	
}
