/*
 * Drives the spaghetti pot's cooking: each ingredient bowl dragged into this trigger is matched by
 * name, tipped over the pot while its pouring particles play, then sent back, and the next bowl's
 * BoxCollider is switched on. The chain runs onion, tomato, capsium; the capsium step instead
 * slides the "common_spegti" panel out and "spegitti_special" in, and after that masala enables
 * fish and fish enables noodles. The noodle step closes the lid, swaps the ingredient layers for
 * nodels_done and starts "Steam". It also enables the collider on "speghetti_handi ", which the
 * tray's trigger waits for, and disables this pot's own collider.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Spigtti_HAndi : MonoBehaviour
{
    /// <summary>
    /// Ingredient layers inside the pot, each shown partway through its bowl's step and all hidden
    /// when the noodle step shows nodels_done.
    /// </summary>
    public GameObject onion;
    public GameObject tomato;
    public GameObject capsium;
    public GameObject masala;
    public GameObject fish_masala;
    public GameObject nodels;
    public GameObject nodels_done;
    public GameObject hand1;
    public GameObject hand2;
    public ParticleSystem hit;
    // Start is called before the first frame update
    void Start()
    {

    }
    /// <summary>
    /// Unity runs this as a coroutine, so each branch plays out over several seconds, and a new
    /// trigger during that time starts another coroutine alongside it.
    /// </summary>
    public IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.name == "bol_onion")
        {
            // Every branch repeats the same pour: burst at the pot, hint hidden, Drag removed,
            // bowl snapped to world (-0.376, 0.497, 0) and tilted to z -40 over 1 s.
            hit.gameObject.transform.position = this.gameObject.transform.position;
            hit.Play();
            hand1.SetActive(false);
            Destroy(other.gameObject.GetComponent<Drag>());
            other.gameObject.transform.position = new Vector3(-0.376f, 0.497f, 0f);
            iTween.RotateTo(other.gameObject, iTween.Hash("z", -40f, "easetype", iTween.EaseType.linear, "time", 1f));
            // Onion timeline: particles start at 1 s and the layer shows at 4 s. At 5 s the
            // particles stop and the bowl tilts back; at 6 s the bowl moves off and the tomato
            // collider is enabled.
            yield return new WaitForSeconds(1f);
            GameObject.Find("onion_part").GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(3f);
            onion.SetActive(true);
            yield return new WaitForSeconds(1f);
            GameObject.Find("onion_part").GetComponent<ParticleSystem>().Stop();
            iTween.RotateTo(other.gameObject, iTween.Hash("z", 0f, "easetype", iTween.EaseType.linear, "time", 1f));
            yield return new WaitForSeconds(1f);
            // Without "islocal", iTween takes x and y as world coordinates, and z keeps its
            // current value.
            iTween.MoveTo(other.gameObject, iTween.Hash("x", -2.63f, "y", 0.73f, "easetype", iTween.EaseType.linear, "time", 2f));
            // Enabling the tomato bowl's collider is what lets its branch fire next. It happens as
            // the onion bowl starts moving away, not after it arrives.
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
            GameObject.Find("bol_capsium").GetComponent<BoxCollider>().enabled = true;
            hand1.SetActive(true);
        }
        else if (other.name == "bol_capsium")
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
            // After the bowl's 2 s move ends, the plain panel slides to world x -4 over 2 s, and
            // only then does the special panel slide to local x 0.01.
            yield return new WaitForSeconds(2f);
            iTween.MoveTo(GameObject.Find("common_spegti"), iTween.Hash("x", -4f, "easetype", iTween.EaseType.linear, "time", 2f));
            yield return new WaitForSeconds(2f);
            iTween.MoveTo(GameObject.Find("spegitti_special"), iTween.Hash("x", .01f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
            hand1.SetActive(true);
        }
        else if (other.name == "spegtti_masala")
        {
            hit.gameObject.transform.position = this.gameObject.transform.position;
            hit.Play();
            hand1.SetActive(false);
            Destroy(other.gameObject.GetComponent<Drag>());
            other.gameObject.transform.position = new Vector3(-0.376f, 0.497f, 0f);
            iTween.RotateTo(other.gameObject, iTween.Hash("z", -40f, "easetype", iTween.EaseType.linear, "time", 1f));
            yield return new WaitForSeconds(1f);
            GameObject.Find("spegti_masalapart").GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(3f);
            masala.SetActive(true);
            yield return new WaitForSeconds(1f);
            GameObject.Find("spegti_masalapart").GetComponent<ParticleSystem>().Stop();
            iTween.RotateTo(other.gameObject, iTween.Hash("z", 0f, "easetype", iTween.EaseType.linear, "time", 1f));
            // The tilt back and the move start together here with no wait between them, and these
            // x and y are local to the bowl's parent.
            iTween.MoveTo(other.gameObject, iTween.Hash("x", -3.93f, "y", 0.2f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 2f));
            GameObject.Find("spegtti_fish").GetComponent<BoxCollider>().enabled = true;
            hand1.SetActive(true);
        }
        else if (other.name == "spegtti_fish")
        {
            hit.gameObject.transform.position = this.gameObject.transform.position;
            hit.Play();
            hand1.SetActive(false);
            Destroy(other.gameObject.GetComponent<Drag>());
            other.gameObject.transform.position = new Vector3(-0.376f, 0.497f, 0f);
            iTween.RotateTo(other.gameObject, iTween.Hash("z", -40f, "easetype", iTween.EaseType.linear, "time", 1f));
            yield return new WaitForSeconds(1f);
            GameObject.Find("fish_part").GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(3f);
            fish_masala.SetActive(true);
            yield return new WaitForSeconds(1f);
            GameObject.Find("fish_part").GetComponent<ParticleSystem>().Stop();
            iTween.RotateTo(other.gameObject, iTween.Hash("z", 0f, "easetype", iTween.EaseType.linear, "time", 1f));
            iTween.MoveTo(other.gameObject, iTween.Hash("x", -4.6f, "y", -1.23f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 2f));
            // Fish hands over to the noodle bowl, the last step of this chain.
            GameObject.Find("spegtti_nodels").GetComponent<BoxCollider>().enabled = true;
            hand1.SetActive(true);
        }
        else if (other.name == "spegtti_nodels")
        {
            hit.gameObject.transform.position = this.gameObject.transform.position;
            hit.Play();
            hand1.SetActive(false);
            Destroy(other.gameObject.GetComponent<Drag>());
            other.gameObject.transform.position = new Vector3(-0.376f, 0.497f, 0f);
            iTween.RotateTo(other.gameObject, iTween.Hash("z", -40f, "easetype", iTween.EaseType.linear, "time", 1f));
            yield return new WaitForSeconds(1f);
            GameObject.Find("nodels_part").GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(3f);
            nodels.SetActive(true);
            yield return new WaitForSeconds(1f);
            GameObject.Find("nodels_part").GetComponent<ParticleSystem>().Stop();
            iTween.RotateTo(other.gameObject, iTween.Hash("z", 0f, "easetype", iTween.EaseType.linear, "time", 1f));
            // Sends the noodle bowl to the same world spot as the tomato bowl.
            iTween.MoveTo(other.gameObject, iTween.Hash("x", -2.96f, "y", -0.05f, "easetype", iTween.EaseType.linear, "time", 2f));
            yield return new WaitForSeconds(1.5f);
            // The lid closes over 2 s, so it is shut for 3 s of the 5 s wait before the layers
            // below are swapped.
            iTween.MoveTo(GameObject.Find("handi-cap"), iTween.Hash("x", 0.067f, "y", -0.101f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 2f));
            yield return new WaitForSeconds(5f);
            masala.SetActive(false);
            tomato.SetActive(false);
            fish_masala.SetActive(false);
            capsium.SetActive(false);
            onion.SetActive(false);
            nodels.SetActive(false);
            nodels_done.SetActive(true);
            // The lid slides to local x 6.15 once the cooked layer is showing.
            iTween.MoveTo(GameObject.Find("handi-cap"), iTween.Hash("x", 6.15f, "y", -0.101f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 2f));
            GameObject.Find("Steam").GetComponent<ParticleSystem>().Play();
            // Turns on the BoxCollider of "speghetti_handi ", the name the tray's trigger waits
            // for.
            GameObject.Find("speghetti_handi ").GetComponent<BoxCollider>().enabled = true;
            // Turning off this pot's own BoxCollider stops it raising further triggers once the
            // dish is done.
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            hand2.SetActive(true);
        }
    }
}
