/*
 * Runs the pepperoni pizza's cooking sequence when an object tagged "chicken" enters. The timeline
 * matches mushroom_fry; the only difference is that the bowl moved away is "pepronibowly". It ends
 * by replacing the dough with the finished pizza and showing hand4.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class peproni_fry : MonoBehaviour {
    public GameObject dough, margreta_pizza, hand3, hand4;
    public ParticleSystem hit;

    // Use this for initialization
    void Start () {
		
	}

    public IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.tag == "chicken")
        {
            hit.gameObject.transform.position = this.gameObject.transform.position;
            hit.Play();
            hand3.SetActive(false);
            Destroy(other.gameObject.GetComponent<Drag>());
            other.gameObject.transform.localScale = new Vector3(0.85f, 0.85f, 0.85f);
            other.gameObject.transform.localPosition = new Vector3(-1.648f, -0.003f, 0.078125f);
            // This coroutine takes 5.8 seconds in total, and each wait covers the tween started
            // just before it.
            yield return new WaitForSeconds(1f);
            iTween.MoveTo(GameObject.Find("dhakkan"), iTween.Hash("x", -1.601f, "y", 0.071f, "islocal", true, "time", 2f));
            yield return new WaitForSeconds(2f);
            GameObject.Find("Steam").GetComponent<ParticleSystem>().Play();
            // The bowl moves to world x 5 because "islocal" is not given, while the tray and lid
            // use local coordinates.
            iTween.MoveTo(GameObject.Find("pepronibowly"), iTween.Hash("x", 5f, "time", 1f));
            yield return new WaitForSeconds(1.3f);
            iTween.MoveTo(GameObject.Find("pizza-tray"), iTween.Hash("x", 1.888644f, "y", 0.4884109f, "islocal", true, "time", 1f));
            yield return new WaitForSeconds(1.5f);
            iTween.MoveTo(GameObject.Find("dhakkan"), iTween.Hash("x", -2.57f, "y", 0.18f, "islocal", true, "time", 1f));
            iTween.RotateTo(GameObject.Find("dhakkan"), iTween.Hash("z", 71.91f, "islocal", true, "time", 1f));
            dough.SetActive(false);
            margreta_pizza.SetActive(true);
            // hand4 stays visible until Tray_pizza hides it when an object tagged "scope" reaches
            // the tray.
            hand4.SetActive(true);
        }
    }
}
