/*
 * Sets up the customer and the order callouts. Start sets the camera's auto scale, requests a
 * banner ad and activates the customer chosen by PlayerPrefs "character1". It then tweens that
 * customer to a spot that depends on which of the first five characters is active. Generic_Method
 * moves the static item_num order cycle from 1 to 3. Each step shows the matching item, plays its
 * sound and starts wait_callout, which pops up the matching callout for about four seconds.
 * Tray_pizza calls Generic_Method on start and again after the first delivery.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class pizza_Character : MonoBehaviour
{
    /// <summary>
    /// This is static, so it survives scene reloads. Only the third callout returns it to 0.
    /// </summary>
    public static int item_num = 0;
    public GameObject[] _Characters;
    public GameObject[] item, callout;
    // Use this for initialization
    void Start()
    {
        GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().CurrentResolutionOverride.autoScaleMode = tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit;
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BottomLeft);
        // "character1" is 1-based, so it must lie between 1 and the length of _Characters.
        _Characters[PlayerPrefs.GetInt("character1") - 1].SetActive(true);

        // The first active element among indexes 0 to 4 picks the target. Example: with only
        // character1 active and character1 = 5, _Characters[4] moves to x 0.97, y 1.53.
        if (_Characters[0].activeInHierarchy)
        {
            iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character1") - 1], iTween.Hash("x", 1.69f, "y", 1.19f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
        }
        else if (_Characters[1].activeInHierarchy)
        {
            iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character1") - 1], iTween.Hash("x", 1.69f, "y", -0.73, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
        }
        else if (_Characters[2].activeInHierarchy)
        {
            iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character1") - 1], iTween.Hash("x", 1.69f, "y", 0.36f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
        }
        else if (_Characters[3].activeInHierarchy)
        {
            iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character1") - 1], iTween.Hash("x", 1.69f, "y", 0.89f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
        }
        else if (_Characters[4].activeInHierarchy)
        {
            iTween.MoveTo(_Characters[PlayerPrefs.GetInt("character1") - 1], iTween.Hash("x", 0.97f, "y", 1.53f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
        }
    }
    public void Generic_Method()
    {
        // Each call advances the order: 1 shows item[0], 2 shows item[1] and 3 shows item[2]. A
        // value above 3 matches no branch.
        item_num++;
        if (item_num == 1)
        {
            item[0].SetActive(true);
            item[1].SetActive(false);
            item[2].SetActive(false);
            GameObject.Find("mushroom_sound").GetComponent<AudioSource>().Play();
            StartCoroutine(wait_callout(0.1f));
        }
        else if (item_num == 2)
        {
            item[0].SetActive(false);
            item[1].SetActive(true);
            item[2].SetActive(false);
            GameObject.Find("margherita_sound").GetComponent<AudioSource>().Play();
            StartCoroutine(wait_callout(0.1f));
        }
        else if (item_num == 3)
        {
            item[0].SetActive(false);
            item[1].SetActive(false);
            item[2].SetActive(true);
            GameObject.Find("pepperoni_sound").GetComponent<AudioSource>().Play();
            StartCoroutine(wait_callout(0.1f));
        }
    }
    IEnumerator wait_callout(float WaitTime)
    {
        yield return new WaitForSeconds(WaitTime);
        // item_num is read after the 0.1 second wait, so the callout shown follows the latest call
        // to Generic_Method.
        if (item_num == 1)
        {
            // The callout scales up over 1 second and is hidden 4 seconds after that tween starts.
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
            // The reset happens only after the third callout, so the next call starts the cycle
            // again at 1.
            item_num = 0;
        }
    }
}
