/*
 * Runs a sushi-making and serving sequence through trigger contacts on a tray. When the object
 * named "sushi_final" enters, a timed coroutine moves four toppings onto it with a hit effect
 * after each, then swaps the rice for the outer wrap and shows the next hint hand. Each of
 * "sushi1", "sushi2" and "sushi3" that enters is pinned in place, counted in the static value, and
 * starts two delayed coroutines: wait_charc completes a tray once three pieces are counted, and
 * Game_succes plays fireworks and later shows the completion object. GameManager.Instance's istrue
 * and deal_success link the two trays: the first completion swaps in the second character, and the
 * second shows the completion object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Sushi_Tray : MonoBehaviour
{
    public GameObject sushiouter;
    public GameObject rice;
    public GameObject[] _Characters;
    /// <summary>
    /// Count of sushi pieces placed on the tray; static, so it is shared by every Sushi_Tray and
    /// reset to 0 in Start and when it reaches 3.
    /// </summary>
    public static int value;
    public GameObject hand2;
    public GameObject indian_hand;
    public GameObject complete;  
    public GameObject health1;
    public GameObject health2;
    public ParticleSystem hit;
    public GameObject hand3;
   
    void Start()
    {
        print(GameManager.Instance.istrue);
        value = 0;
    }

    /// <summary>
    /// Unity runs an IEnumerator OnTriggerEnter as a coroutine, so the waits below pause only this
    /// contact; the branch is chosen by the entering object's name.
    /// </summary>
    public IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "sushi_final")
        {            
            GameObject.Find("steam2").GetComponent<ParticleSystem>().Stop();
            hit.gameObject.transform.position = gameObject.transform.position;
            hit.Play();
            hand2.SetActive(false);
            GameObject.Find("sushi_final").GetComponent<SpriteRenderer>().sortingOrder = 50;
            // Removing the Drag component here leaves the piece where it is snapped on the next
            // line.
            Destroy(GameObject.Find("sushi_final").GetComponent<Drag>());
            other.gameObject.transform.localPosition = new Vector3(2.26f, -0.63f, 0.090478f);
            // Each topping tween lasts 1s, the hit effect replays at 0.9s as it lands, and a 1s
            // pause follows before the next topping.
            yield return new WaitForSeconds(1f);
            iTween.MoveTo(GameObject.Find("sushi_leaf"), iTween.Hash("x", -0.61, "y", 0.13, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
            yield return new WaitForSeconds(0.9f);
            hit.gameObject.transform.position = gameObject.transform.position;
            hit.Play();
            yield return new WaitForSeconds(1f);
            iTween.MoveTo(GameObject.Find("sushi_cucam"), iTween.Hash("x", -0.814, "y", -0.227, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
            yield return new WaitForSeconds(0.9f);
            hit.gameObject.transform.position = gameObject.transform.position;
            hit.Play();
            yield return new WaitForSeconds(1f);
            iTween.MoveTo(GameObject.Find("sushi_tomato"), iTween.Hash("x", -0.176, "y", -0.159, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
            yield return new WaitForSeconds(0.9f);
            hit.gameObject.transform.position = gameObject.transform.position;
            hit.Play();
            yield return new WaitForSeconds(1f);
            iTween.MoveTo(GameObject.Find("sushi_onion"), iTween.Hash("x", -0.423, "y", -0.278, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
            yield return new WaitForSeconds(0.9f);
            hit.gameObject.transform.position = gameObject.transform.position;
            hit.Play();
            // Runs only after the fourth topping, onion, has landed.
            rice.SetActive(false);           
            sushiouter.SetActive(true);
            hand3.SetActive(true);
        }
        else if (other.name == "sushi1")
        {
            // The three pieces each add one, so the third piece placed brings the count to 3.
            value++;
            // Every piece starts its own pair of coroutines, so a full tray starts three pairs.
            // Only the wait_charc check that sees a count of 3 acts.
            StartCoroutine(wait_charc(2f));
            Destroy(GameObject.Find("sushi1").GetComponent<Drag>());
            other.gameObject.transform.localPosition = new Vector3(6.70f, -0.29f, 0);
            StartCoroutine(Game_succes(2.2f));
        }
        else if (other.name == "sushi2")
        {
            value++;
            StartCoroutine(wait_charc(2f));
            Destroy(GameObject.Find("sushi2").GetComponent<Drag>());
            other.gameObject.transform.localPosition = new Vector3(6.43f, 0.24f, 0);            
            StartCoroutine(Game_succes(2.2f));            
        }
        else if (other.name == "sushi3")
        {
            value++;
            StartCoroutine(wait_charc(2f));
            Destroy(GameObject.Find("sushi3").GetComponent<Drag>());
            other.gameObject.transform.localPosition = new Vector3(6.43f, 0.58f, 0);
            StartCoroutine(Game_succes(2.2f));
        }
    }
    /// <summary>
    /// Starts 2.2s after a piece is placed, just after that piece's 2s wait_charc check. Each
    /// pending call plays the fireworks, and after 5s more only a call that finds deal_success at 2
    /// shows the completion object. The reset to 0 keeps the later pending calls from showing it
    /// again.
    /// </summary>
    IEnumerator Game_succes(float WaitTime)
    {
        yield return new WaitForSeconds(WaitTime);
        GameObject.Find("firworks").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(5f);
        if(GameManager.Instance.deal_success == 2)
        {
            complete.SetActive(true);
            GameManager.Instance.deal_success = 0;
        }
              
    }
    IEnumerator wait_charc(float WaitTime)
    {
        yield return new WaitForSeconds(WaitTime);
        print(GameManager.Instance.deal_success);
        // Example: pieces placed at 0s, 0.5s and 1s give checks at 2s, 2.5s and 3s. The 2s check
        // already sees 3, so the later checks see 0.
        if (value == 3)
        {
            hand3.SetActive(false);
            // Reset here, so the checks still pending from the same tray see less than 3.
            value = 0;
            GameManager.Instance.deal_success += 1;
            // istrue lets only the first completed tray switch characters. Clearing it makes the
            // second completion only raise deal_success to 2, which Game_succes then turns into
            // the completion object.
            if (GameManager.Instance.istrue == true)
            {
                GameManager.Instance.istrue = false;
                // The PlayerPrefs keys hold 1-based indices into _Characters, so each must lie
                // between 1 and the array length.
                _Characters[PlayerPrefs.GetInt("character1") - 1].SetActive(false);
                _Characters[PlayerPrefs.GetInt("character2") - 1].SetActive(true);
                // Advancing the static item_num before calling Generic_Method makes the character
                // object show the next item and callout.
                Tradionional_character.item_num = Tradionional_character.item_num + 1;
                GameObject.Find("character").GetComponent<Tradionional_character>().Generic_Method();
                health1.SetActive(false);
                health2.SetActive(true);
                indian_hand.SetActive(true);
                // The first active entry, normally the character just enabled, picks the target y
                // for the tween; index 4 uses x 2.5.
                if (_Characters[0].activeInHierarchy == true)
                {
                    iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character2") - 1], iTween.Hash("x", 1.69f, "y", 1.19f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
                }
                else if (_Characters[1].activeInHierarchy == true)
                {
                    iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character2") - 1], iTween.Hash("x", 1.69f, "y", -0.73, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
                }
                else if (_Characters[2].activeInHierarchy == true)
                {
                    iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character2") - 1], iTween.Hash("x", 1.69f, "y", 0.36f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
                }
                else if (_Characters[3].activeInHierarchy == true)
                {
                    iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character2") - 1], iTween.Hash("x", 1.69f, "y", 0.89f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
                }
                else if (_Characters[4].activeInHierarchy == true)
                {
                    iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character2") - 1], iTween.Hash("x", 2.5f, "y", 1.53f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
                }
             
            }          
        }
    }
   
}
