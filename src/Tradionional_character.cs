/*
 * Shows the current customer character and the item it asks for. On Start it requests a banner ad,
 * shows the first hint hand if the thali is active, advances the static item_num, calls
 * Generic_Method, then enables the character saved as "character1" and tweens it into place.
 * Generic_Method shows the one of four items matching item_num and plays its clip, except for the
 * third item. It then starts wait_callout, which grows the matching callout and hides it 4s later.
 * Sushi_Tray also advances item_num and calls Generic_Method when it brings in the second
 * character.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class Tradionional_character : MonoBehaviour
{
    /// <summary>
    /// item_num is static, so Sushi_Tray can change it and its value carries over to a later Start.
    /// From 0, Start makes it 1 and shows item[0], and Sushi_Tray's increment makes it 2 and shows
    /// item[1].
    /// </summary>
    public static  int item_num = 0;
    public GameObject[] _Characters;
    public GameObject[] item;
    public GameObject[] callout;
    public GameObject thali;
    public GameObject[] hand;
    public GameObject[] clip;
    
    void Start()
    {
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.centerBottom);
        if (thali.activeInHierarchy == true)
        {
            hand[0].SetActive(true);
            hand[1].SetActive(false);
            hand[2].SetActive(false);
        }
        // The increment comes before Generic_Method, so a value of 0 becomes 1 and the first item
        // is shown.
        item_num++;
        Generic_Method();
        // "character1" is 1-based, so a stored 3 enables _Characters[2].
        _Characters[PlayerPrefs.GetInt("character1") - 1].SetActive(true);
        // The first active entry picks the target y. Index 4 moves to x 0.97 here, while
        // Sushi_Tray uses 2.5.
        if (_Characters[0].activeInHierarchy == true)
        {
            iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character1") - 1], iTween.Hash("x", 1.69f, "y", 1.19f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
        }
        else if (_Characters[1].activeInHierarchy == true)
        {
            iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character1") - 1], iTween.Hash("x", 1.69f, "y", -0.73, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
        }
        else if (_Characters[2].activeInHierarchy == true)
        {
            iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character1") - 1], iTween.Hash("x", 1.69f, "y", 0.36f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
        }
        else if (_Characters[3].activeInHierarchy == true)
        {
            iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character1") - 1], iTween.Hash("x", 1.69f, "y", 0.89f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
        }
        else if (_Characters[4].activeInHierarchy == true)
        {
            iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character1") - 1], iTween.Hash("x", 0.97f, "y", 1.53f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
        }
    }
    public void Generic_Method()
    {
        print(item_num);
        // Values 1 to 3 show item[item_num - 1]; a value outside 1 to 4 changes no item and starts
        // no callout.
        if (item_num == 1)
        {                  
            item[0].SetActive(true);
            item[1].SetActive(false);
            item[2].SetActive(false);
            item[3].SetActive(false);
            clip[0].GetComponent<AudioSource>().Play();
            StartCoroutine(wait_callout(0.1f));
        }
        else if (item_num == 2)
        {
            item[0].SetActive(false);
            item[1].SetActive(true);
            item[2].SetActive(false);
            item[3].SetActive(false);
            clip[1].GetComponent<AudioSource>().Play();
            StartCoroutine(wait_callout(0.1f));
        }
        else if (item_num == 3)
        {
            item[0].SetActive(false);
            item[1].SetActive(false);
            item[2].SetActive(true);
            item[3].SetActive(false);
            // Item 3 plays no clip.
            StartCoroutine(wait_callout(0.1f));

        }
        else if (item_num == 4)
        {
            // Resetting to 0 lets the next increment start again at 1. It happens before
            // wait_callout runs, so wait_callout treats 0 as the fourth callout.
            item_num = 0;
            item[0].SetActive(false);
            item[1].SetActive(false);
            item[2].SetActive(false);
            item[3].SetActive(true);
            clip[3].GetComponent<AudioSource>().Play();
            StartCoroutine(wait_callout(0.1f));
        }
 
    }
    /// <summary>
    /// item_num is read after the 0.1s delay, not when the coroutine starts. Each callout scales to
    /// 1 over 1s and is hidden 4s after the tween begins.
    /// </summary>
    IEnumerator wait_callout(float WaitTime)
    {
        yield return new WaitForSeconds(WaitTime);
        if (item_num == 1)
        {
            iTween.ScaleTo(callout[0], iTween.Hash("x", 1f, "y", 1f, "easetype", iTween.EaseType.linear, "time", 1f));
            yield return new WaitForSeconds(4f);
            callout[0].SetActive(false);
        }
        else if (item_num == 2)
        {
            iTween.ScaleTo(callout[1], iTween.Hash("x", 1f, "y", 1f, "easetype", iTween.EaseType.linear, "time", 1f));
            yield return new WaitForSeconds(4f);
            callout[1].SetActive(false);
        }
        else if (item_num == 3)
        {
            iTween.ScaleTo(callout[2], iTween.Hash("x", 1f, "y", 1f, "easetype", iTween.EaseType.linear, "time", 1f));
            yield return new WaitForSeconds(4f);
            callout[2].SetActive(false);
        }
        else if (item_num == 4 || item_num == 0)
        {
            iTween.ScaleTo(callout[3], iTween.Hash("x", 1f, "y", 1f, "easetype", iTween.EaseType.linear, "time", 1f));
            yield return new WaitForSeconds(4f);
            callout[3].SetActive(false);
        }
    }
    
}
