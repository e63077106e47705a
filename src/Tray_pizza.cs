/*
 * Handles delivery of the pizza tray to a customer, over two rounds. An object tagged "scope"
 * entering the trigger stops the steam and is pinned in place. Two seconds later the static istrue
 * flag picks the round. The first round swaps to the second customer and the next order through
 * pizza_Character.Generic_Method. The second round plays fireworks and shows game_success.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Tray_pizza : MonoBehaviour
{
    public GameObject[] _Characters;
    public GameObject hand1, hand4, game_success, health1, health2;
    /// <summary>
    /// This flag is static, so every instance shares it; Start sets it to true and the first
    /// delivery clears it.
    /// </summary>
    public static bool istrue;

    public ParticleSystem hit;

    // Use this for initialization
    void Start()
    {
        istrue = true;
        GameObject.Find("character").GetComponent<pizza_Character>().Generic_Method();
    }

    public void OnTriggerEnter(Collider other)
    {
        if (other.tag == "scope")
        {
            GameObject.Find("Steam").GetComponent<ParticleSystem>().Stop();
            hit.gameObject.transform.position = this.gameObject.transform.position;
            hit.Play();
            Destroy(other.gameObject.GetComponent<Drag>());
            other.gameObject.transform.localPosition = new Vector3(2.38f, 0.53f, 0.078125f);
            hand4.SetActive(false);
            StartCoroutine(wait_charc(2f));
        }
    }
    IEnumerator wait_charc(float WaitTime)
    {
        yield return new WaitForSeconds(WaitTime);
        // This check comes before the true branch, which clears the flag. In the other order, the
        // first delivery would fall straight through into the success path.
        if (istrue == false)
        {
            GameObject.Find("firworks").GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(5f);
            game_success.SetActive(true);
        }
        if (istrue == true)
        {
            istrue = false;
            // character1 and character2 are 1-based PlayerPrefs indices: a value of 1 selects
            // _Characters[0]. Each must lie between 1 and the array length.
            _Characters[PlayerPrefs.GetInt("character1") - 1].SetActive(false);
            _Characters[PlayerPrefs.GetInt("character2") - 1].SetActive(true);
            GameObject.Find("character").GetComponent<pizza_Character>().Generic_Method();
            health1.SetActive(false);
            health2.SetActive(true);
            this.gameObject.transform.localPosition = new Vector3(5.65f, 0.4884109f, 0.02279816f);
            hand1.SetActive(true);
            // character1 was just hidden, so the first active element here is normally character2,
            // and its index picks the y target. Example: character2 = 2 activates _Characters[1],
            // which moves to y -0.73.
            if (_Characters[0].activeInHierarchy)
            {
                iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character2") - 1], iTween.Hash("x", 1.69f, "y", 1.19f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
            }
            else if (_Characters[1].activeInHierarchy)
            {
                iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character2") - 1], iTween.Hash("x", 1.69f, "y", -0.73, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
            }
            else if (_Characters[2].activeInHierarchy)
            {
                iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character2") - 1], iTween.Hash("x", 1.69f, "y", 0.36f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
            }
            else if (_Characters[3].activeInHierarchy)
            {
                iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character2") - 1], iTween.Hash("x", 1.69f, "y", 0.89f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
            }
            else if (_Characters[4].activeInHierarchy)
            {
                iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character2") - 1], iTween.Hash("x", 2.5f, "y", 1.53f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
            }
        }
    }
}
