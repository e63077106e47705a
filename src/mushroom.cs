/*
 * Builds the mushroom pizza on the dough by counting drops in the static value. OnTriggerEnter
 * runs as a coroutine. The sauce source comes first: it plays a timed pour and then enables the
 * colliders of four toppings. Each topping is parented to the dough, pinned at a fixed offset and
 * has its collider turned off. Active_hand acts once the count reaches five, one source plus four
 * toppings. It then enables the dough collider and moves the hint from hand2 to hand3.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class mushroom : MonoBehaviour
{

    public GameObject souce_layer, dough,hand1,hand2,hand3;

    /// <summary>
    /// Static, so it is shared by every instance and survives scene reloads; Start resets it on each
    /// scene start and Active_hand after it reaches 5.
    /// </summary>
    public static int value;

    public ParticleSystem hit;

    // Use this for initialization
    void Start()
    {
        value = 0;
    }

    /// <summary>
    /// Unity runs a trigger callback that returns IEnumerator as a coroutine, so the waits below
    /// delay only this handler and not the frame.
    /// </summary>
    public IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.name == "mushroom_source")
        {
            hit.gameObject.transform.position = this.gameObject.transform.position;
            hit.Play();
            // The source counts as soon as it lands, so it supplies 1 of the 5 before its pour
            // animation even starts.
            value++;
            Active_hand();
            hand1.SetActive(false);
            // The source's Drag component is destroyed and its position fixed here, before the 40
            // degree tilt and pour.
            Destroy( GameObject.Find("mushroom_source").GetComponent<Drag>());
            other.gameObject.transform.localPosition = new Vector3(-0.8964617f, -0.75f, 0.078125f);
            iTween.RotateTo(other.gameObject, iTween.Hash("z", 40f, "time", 1f));
            GameObject.Find("mushroom_soucelayer").GetComponent<Animator>().enabled = true;
            // The waits here and below add up to 1.2 + 5 + 1.3 = 7.5 seconds. The 8 second scale
            // of mushroom_play begins at 1.2 seconds, so it is still running when the toppings
            // unlock.
            yield return new WaitForSeconds(1.2f);
            iTween.ScaleTo(GameObject.Find("mushroom_play"), iTween.Hash("x", 1f, "y", 1f, "z", 1f, "time", 8f));
            yield return new WaitForSeconds(5f);
            GameObject.Find("mushroom_soucelayer").GetComponent<Animator>().enabled = false;
            GameObject.Find("mushroom_soucelayer").GetComponent<SpriteRenderer>().enabled = false;
            iTween.RotateTo(other.gameObject, iTween.Hash("z", 0f, "time", 1f));
            yield return new WaitForSeconds(1.3f);
            iTween.MoveTo(GameObject.Find("mushroom_source"), iTween.Hash("x", -7.59f, "time", 3f));
            hand2.SetActive(true);
            // The toppings' colliders are enabled only at this point, so a topping cannot score
            // before the sauce sequence ends.
            GameObject.Find("mushroom_capsium").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("mushroom_tommato").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("mushrom_olive").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("mushrom_mush").GetComponent<BoxCollider>().enabled = true;
        }
        else if (other.name == "mushroom_tommato")
        {
            hit.gameObject.transform.position = this.gameObject.transform.position;
            hit.Play();
            value++;
            Destroy(other.gameObject.GetComponent<Drag>());
            other.gameObject.transform.parent = dough.transform;
            other.gameObject.transform.localPosition = new Vector3(0.02f, 0.21f, 0f);
            // Turning the collider off stops the topping, now a child of the dough, from entering
            // the trigger again and counting twice.
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            Active_hand();
        }
        else if (other.name == "mushroom_capsium")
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
        else if (other.name == "mushrom_olive")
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
        else if (other.name == "mushrom_mush")
        {
            hit.gameObject.transform.position = this.gameObject.transform.position;
            hit.Play();
            value++;
            Destroy(other.gameObject.GetComponent<Drag>());
            other.gameObject.transform.parent = dough.transform;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.transform.localPosition = new Vector3(-0.297f, 0.027f, 0f);
            Active_hand();
        }
    }
    void Active_hand()
    {
        // Example: the source makes value 1 and the four toppings take it to 5. Any other count
        // does nothing. The reset to 0 lets a later round start again from zero.
        if (value == 5)
        {
            value = 0;
            dough.GetComponent<BoxCollider>().enabled = true;
            hand2.SetActive(false);
            hand3.SetActive(true);
        }
    }
}
