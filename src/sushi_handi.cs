/*
 * Drives the sushi pot's cooking with the same pour routine as the spaghetti pot: each bowl
 * entering this trigger is matched by name, tipped while its particles play, sent back, and the
 * next bowl's BoxCollider is enabled. The chain runs onion, tomato, capsium; the capsium step
 * slides "common_sushi" out and "sushi_special" in, and "sushi_rice" is the final step. That step
 * closes the lid, swaps the ingredient layers for rice_done and plays "steam2". It then enables
 * the collider on "sushi_final" and disables this pot's own collider.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class sushi_handi : MonoBehaviour
{

    /// <summary>
    /// Layers shown inside the pot as each ingredient lands; the rice step hides all four and shows
    /// rice_done.
    /// </summary>
    public GameObject onion;
    public GameObject tomato;
    public GameObject capsium;
    public GameObject rice;
    public GameObject rice_done;
    public GameObject hand1;
    public GameObject hand2;
    public ParticleSystem hit;
    // Start is called before the first frame update
    void Start()
    {

    }
    /// <summary>
    /// Runs as a Unity coroutine; the onion, tomato and capsium bowls share their names and
    /// particle names with the spaghetti pot's branches.
    /// </summary>
    public IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.name == "bol_onion")
        {
            hit.gameObject.transform.position = this.gameObject.transform.position;
            hit.Play();
            hand1.SetActive(false);
            Destroy(other.gameObject.GetComponent<Drag>());
            // Snapping to a fixed world point puts every bowl at the same pouring spot before it
            // tilts to z -40.
            other.gameObject.transform.position = new Vector3(-0.376f, 0.497f, 0f);
            iTween.RotateTo(other.gameObject, iTween.Hash("z", -40f, "easetype", iTween.EaseType.linear, "time", 1f));
            yield return new WaitForSeconds(1f);
            GameObject.Find("onion_part").GetComponent<ParticleSystem>().Play();
            // Particles run for 3 s before the onion layer appears, then 1 s more before they
            // stop.
            yield return new WaitForSeconds(3f);
            onion.SetActive(true);
            yield return new WaitForSeconds(1f);
            GameObject.Find("onion_part").GetComponent<ParticleSystem>().Stop();
            iTween.RotateTo(other.gameObject, iTween.Hash("z", 0f, "easetype", iTween.EaseType.linear, "time", 1f));
            yield return new WaitForSeconds(1f);
            iTween.MoveTo(other.gameObject, iTween.Hash("x", -2.63f, "y", 0.73f, "easetype", iTween.EaseType.linear, "time", 2f));
            // The tomato bowl becomes triggerable as soon as the onion bowl starts its 2 s trip
            // back.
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
            // Waits out the bowl's 2 s move before sliding the panels: the plain panel goes to
            // world x -4 over 2 s, then the special panel goes to local x 0.01.
            yield return new WaitForSeconds(2f);
            iTween.MoveTo(GameObject.Find("common_sushi"), iTween.Hash("x", -4f, "easetype", iTween.EaseType.linear, "time", 2f));
            yield return new WaitForSeconds(2f);
            iTween.MoveTo(GameObject.Find("sushi_special"), iTween.Hash("x", .01f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
            hand1.SetActive(true);
        }
        else if (other.name == "sushi_rice")
        {
            hit.gameObject.transform.position = this.gameObject.transform.position;
            hit.Play();
            hand1.SetActive(false);
            Destroy(other.gameObject.GetComponent<Drag>());
            other.gameObject.transform.position = new Vector3(-0.376f, 0.497f, 0f);
            iTween.RotateTo(other.gameObject, iTween.Hash("z", -40f, "easetype", iTween.EaseType.linear, "time", 1f));
            yield return new WaitForSeconds(1f);
            // Rice timeline from entry: particles start at 1 s and the rice layer shows at 4 s.
            // The bowl tilts back and is sent off at 5 s, and the lid starts closing at 6.5 s.
            GameObject.Find("sushi_risepart").GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(3f);
            rice.SetActive(true);
            yield return new WaitForSeconds(1f);
            GameObject.Find("sushi_risepart").GetComponent<ParticleSystem>().Stop();
            iTween.RotateTo(other.gameObject, iTween.Hash("z", 0f, "easetype", iTween.EaseType.linear, "time", 1f));
            // The tilt back and the move start in the same frame; the bowl returns to the world
            // spot the tomato bowl used.
            iTween.MoveTo(other.gameObject, iTween.Hash("x", -2.96f, "y", -0.05f, "easetype", iTween.EaseType.linear, "time", 2f));
            yield return new WaitForSeconds(1.5f);
            iTween.MoveTo(GameObject.Find("handi-cap"), iTween.Hash("x", 0.067f, "y", -0.101f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 2f));
            // The lid lands 2 s into this 5 s wait, so the layer swap below happens while it
            // covers the pot.
            yield return new WaitForSeconds(5f);
            tomato.SetActive(false);
            capsium.SetActive(false);
            onion.SetActive(false);
            rice.SetActive(false);
            rice_done.SetActive(true);
            iTween.MoveTo(GameObject.Find("handi-cap"), iTween.Hash("x", 6.15f, "y", -0.101f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 2f));
            GameObject.Find("steam2").GetComponent<ParticleSystem>().Play();
            // Enables the collider on "sushi_final" as the hand-off once the rice is done; this
            // pot's own collider is switched off right after, so it raises no further triggers.
            GameObject.Find("sushi_final").GetComponent<BoxCollider>().enabled = true;
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            hand2.SetActive(true);
        }
    }
}
