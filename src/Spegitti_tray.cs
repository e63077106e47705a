/*
 * Finishes a spaghetti order when the pot named "speghetti_handi " enters this tray's trigger: the
 * pot is snapped in, two side dishes slide in with a burst each, and then two delayed coroutines
 * run. wait_charc adds the order to the shared GameManager.Instance.deal_success count and, while
 * istrue is set, swaps the shown character. Game_succes plays fireworks and shows complete when
 * that count reaches 2.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Spegitti_tray : MonoBehaviour
{
    /// <summary>
    /// Indexed by the 1-based PlayerPrefs values "character1" and "character2" minus one, so a
    /// stored 3 picks entry 2; wait_charc also reads entries 0 to 4 directly.
    /// </summary>
    public GameObject[] _Characters;
    public GameObject hand2;
    public GameObject hand1;
    public GameObject complete;
    public GameObject health1;
    public GameObject health2;
    public ParticleSystem hit;


    void Start()
    {

       print(GameManager.Instance.istrue);
    }

    /// <summary>
    /// Returning IEnumerator makes Unity run this trigger as a coroutine; the name match is exact,
    /// trailing space included.
    /// </summary>
    public IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.name == "speghetti_handi ")
        {
            hit.gameObject.transform.position = this.gameObject.transform.position;
            hit.Play();
            // Stops the "Steam" effect that the spaghetti pot starts when its cooking ends.
            GameObject.Find("Steam").GetComponent<ParticleSystem>().Stop();
            hand2.SetActive(false);
            print("print");
            Destroy(GameObject.Find("speghetti_handi ").GetComponent<Drag>());
            other.gameObject.transform.localPosition = new Vector3(3.21f, 1.627f, 0.090478f);

            // Timing from entry: the salad moves at 1 s with a burst at 1.9 s, and the raita moves
            // at 2.9 s with a burst at 3.8 s.
            yield return new WaitForSeconds(1f);
            iTween.MoveTo(GameObject.Find("spegiti_salid"), iTween.Hash("x", -0.8920619f, "y", 0.33f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
            yield return new WaitForSeconds(.9f);
            hit.gameObject.transform.position = this.gameObject.transform.position;
            hit.Play();

            yield return new WaitForSeconds(1f);
            iTween.MoveTo(GameObject.Find("spegiti_raita"), iTween.Hash("x", -0.7294652f, "y", -0.1803492f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
            yield return new WaitForSeconds(.9f);
            hit.gameObject.transform.position = this.gameObject.transform.position;
            hit.Play();

            // wait_charc increments at +2 s while Game_succes checks the count at +7.2 s, so this
            // order is always counted before the check.
            StartCoroutine(wait_charc(2f));
            StartCoroutine(Game_succes(2.2f));
        }
    }
    IEnumerator Game_succes(float WaitTime)
    {
        yield return new WaitForSeconds(WaitTime);
        GameObject.Find("firworks").GetComponent<ParticleSystem>().Play();

        yield return new WaitForSeconds(5f);

        // If the count was 1 before this order, it is now 2, so complete shows and the count
        // resets to 0 for the next pair.
        if (GameManager.Instance.deal_success == 2)
        {
            complete.SetActive(true);
            GameManager.Instance.deal_success = 0;

        }
    }
    IEnumerator wait_charc(float WaitTime)
    {
        yield return new WaitForSeconds(WaitTime);

        GameManager.Instance.deal_success++;
        if (GameManager.Instance.istrue == true)
        {
            // The flag is cleared first, so the swap happens once until something sets it again.
            GameManager.Instance.istrue = false;
            _Characters[PlayerPrefs.GetInt("character1") - 1].SetActive(false);
            _Characters[PlayerPrefs.GetInt("character2") - 1].SetActive(true);
            Tradionional_character.item_num++;
            GameObject.Find("character").GetComponent<Tradionional_character>().Generic_Method();
            health1.SetActive(false);
            health2.SetActive(true);
            hand1.SetActive(true);
            // The first active entry among 0 to 4 picks the y target. With entries 0 and 1
            // inactive and entry 2 active, the new character slides to local (1.69, 0.36); if none
            // is active, nothing moves.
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
