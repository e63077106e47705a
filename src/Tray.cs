/*
 * When the object named handi enters, it is placed at a set local position, and raita, salid,
 * chicken_piece and kabab_piece are tweened in one after another, with a burst after each. Two
 * coroutines then run side by side. wait_charc adds one to the shared
 * GameManager.Instance.deal_success and, if istrue is set, swaps character1 for character2.
 * Game_succes plays firworks and shows complete once the counter equals 2.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Tray : MonoBehaviour
{
	public ParticleSystem hit;
	/// <summary>
	/// Indexed by the 1-based values saved under character1 and character2 in PlayerPrefs, so a
	/// saved 1 selects _Characters[0].
	/// </summary>
	public GameObject[] _Characters;
	public GameObject hand1;
	public GameObject hand2;
	public GameObject complete;
	public GameObject health1;
	public GameObject health2;
	// Start is called before the first frame update
	void Start()
    {
		print(GameManager.Instance.istrue);
    }

	public IEnumerator OnTriggerEnter(Collider other)
	{
		if (other.name == "handi")
		{
			// steam1 was started by Open_Handi; it is stopped here before handi's Drag is
			// destroyed.
			GameObject.Find("steam1").GetComponent<ParticleSystem>().Stop();
			hit.gameObject.transform.position = this.gameObject.transform.position;
			hit.Play();
			hand2.SetActive(false);
			Destroy(GameObject.Find("handi").GetComponent<Drag>());
			other.gameObject.transform.localPosition = new Vector3(3.21f, 1.627f, 0.090478f);
			yield return new WaitForSeconds(1f);
			// Each tween lasts 1 s, and the burst fires 0.9 s after it starts; the next tween
			// begins 1 s after that.
			iTween.MoveTo(GameObject.Find("raita"), iTween.Hash("x", -0.8920619f, "y", 0.33f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
			yield return new WaitForSeconds(0.9f);
			hit.gameObject.transform.position = this.gameObject.transform.position;
			hit.Play();
			yield return new WaitForSeconds(1f);
			iTween.MoveTo(GameObject.Find("salid"), iTween.Hash("x", -0.7294652f, "y", -0.1803492f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
			yield return new WaitForSeconds(0.9f);
			hit.gameObject.transform.position = this.gameObject.transform.position;
			hit.Play();
			yield return new WaitForSeconds(1f);
			iTween.MoveTo(GameObject.Find("chicken_piece"), iTween.Hash("x", 0.34f, "y", 0.34f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
			yield return new WaitForSeconds(0.9f);
			hit.gameObject.transform.position = this.gameObject.transform.position;
			hit.Play();
			yield return new WaitForSeconds(1f);
			iTween.MoveTo(GameObject.Find("kabab_piece"), iTween.Hash("x", -0.07f, "y", 0.29f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
			yield return new WaitForSeconds(0.9f);
			hit.gameObject.transform.position = this.gameObject.transform.position;
			hit.Play();
			// wait_charc increments the counter at 2 s and Game_succes checks it at 2.2 + 5 = 7.2
			// s, so this tray's increment is always counted in its own check.
			StartCoroutine(wait_charc(2f));
			StartCoroutine(Game_succes(2.2f));
		}
	}

	IEnumerator Game_succes(float WaitTime)
	{
		yield return new WaitForSeconds(WaitTime);
		GameObject.Find("firworks").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(5f);
		// Equals 2 after two increments, for example one from here and one from indian_thal. With
		// only one, complete stays hidden and the count carries over.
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
			
			
			// Clearing istrue first means the swap runs only once until the flag is set true
			// again.
			GameManager.Instance.istrue = false;
			_Characters[PlayerPrefs.GetInt("character1") - 1].SetActive(false);
			_Characters[PlayerPrefs.GetInt("character2") - 1].SetActive(true);
			Tradionional_character.item_num++;
			GameObject.Find("character").GetComponent<Tradionional_character>().Generic_Method();
			health1.SetActive(false);
			health2.SetActive(true);
			print(GameManager.Instance.deal_success);
			hand1.SetActive(true);
			// The first active entry in index order picks the target. Example: with character2 = 3
			// and entries 0 and 1 inactive, _Characters[2] moves to local (1.69, 0.36).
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
