/*
 * Builds the pepperoni pizza on the dough by counting drops in the static value. This counter is
 * separate from mushroom.value. The sauce source plays a timed pour, then enables three topping
 * colliders: tomato, capsicum and leaf. Each topping is parented to the dough at a fixed offset
 * and has its collider turned off. Active_hand acts at four drops, one source plus three toppings.
 * It then enables the dough collider and moves the hint from hand2 to hand3.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class peproni_piza : MonoBehaviour
{

    public GameObject souce_layer, dough, hand1, hand2, hand3;

    /// <summary>
    /// Static and separate from mushroom.value; reset to 0 on each scene start and when it reaches 4.
    /// </summary>
    public static int value;

    public ParticleSystem hit;

    // Use this for initialization
    void Start()
    {
        value = 0;
    }

    public IEnumerator OnTriggerEnter(Collider other)
    {
        // Matching is by exact object name, so renaming a scene object stops its drop from being
        // counted.
        if (other.name == "peproni_source")
        {
            hit.gameObject.transform.position = this.gameObject.transform.position;
            hit.Play();
            // The count goes up before Active_hand is called, so the source counts at once as 1 of
            // the 4.
            value++;
            Active_hand();
            hand1.SetActive(false);
            Destroy(GameObject.Find("peproni_source").GetComponent<Drag>());
            other.gameObject.transform.localPosition = new Vector3(-0.8964617f, -0.75f, 0.078125f);
            iTween.RotateTo(other.gameObject, iTween.Hash("z", 40f, "time", 1f));
            GameObject.Find("peproni_soucelayer").GetComponent<Animator>().enabled = true;
            // After 7.5 seconds of waits the source has been tilted back and is sent off to world
            // x -7.59; only then can the toppings score.
            yield return new WaitForSeconds(1.2f);
            iTween.ScaleTo(GameObject.Find("peproni_play"), iTween.Hash("x", 1f, "y", 1f, "z", 1f, "time", 8f));
            yield return new WaitForSeconds(5f);
            GameObject.Find("peproni_soucelayer").GetComponent<Animator>().enabled = false;
            GameObject.Find("peproni_soucelayer").GetComponent<SpriteRenderer>().enabled = false;
            iTween.RotateTo(other.gameObject, iTween.Hash("z", 0f, "time", 1f));
            yield return new WaitForSeconds(1.3f);
            iTween.MoveTo(GameObject.Find("peproni_source"), iTween.Hash("x", -7.59f, "time", 3f));
            hand2.SetActive(true);
            // Only these three colliders are enabled, which is why the target in Active_hand is 4
            // and not 5.
            GameObject.Find("peproni_tommato").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("peproni_capsium").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("peproni_leaf").GetComponent<BoxCollider>().enabled = true;
        }
        else if (other.name == "peproni_tommato")
        {
            hit.gameObject.transform.position = this.gameObject.transform.position;
            hit.Play();
            value++;
            Destroy(other.gameObject.GetComponent<Drag>());
            other.gameObject.transform.parent = dough.transform;
            other.gameObject.transform.localPosition = new Vector3(0.02f, 0.21f, 0f);
            // With its collider off, a topping parented to the dough cannot re-enter the trigger
            // and push the count past 4.
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            Active_hand();
        }
        else if (other.name == "peproni_capsium")
        {
            hit.gameObject.transform.position = this.gameObject.transform.position;
            hit.Play();
            value++;
            Destroy(other.gameObject.GetComponent<Drag>());
            other.gameObject.transform.parent = dough.transform;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.transform.localPosition = new Vector3(-0.03f, -0.1f, 0f);
            Active_hand();
        }
        else if (other.name == "peproni_leaf")
        {
            hit.gameObject.transform.position = this.gameObject.transform.position;
            hit.Play();
            value++;
            Destroy(other.gameObject.GetComponent<Drag>());
            other.gameObject.transform.parent = dough.transform;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.transform.localPosition = new Vector3(0.302f, 0.072f, 0f);
            Active_hand();
        }
    }
    void Active_hand()
    {
        // Example: the source and three toppings bring the count to 4. Fewer drops leave the hint
        // on hand2. The reset to 0 keeps the static value from carrying into a reloaded scene.
        if (value == 4)
        {
            value = 0;
            dough.GetComponent<BoxCollider>().enabled = true;
            hand2.SetActive(false);
            hand3.SetActive(true);
        }
    }
}
