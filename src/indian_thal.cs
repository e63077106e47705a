/*
 * When rotifinal enters, the shared deal_success counter is incremented at once, rotifinal is set
 * to scale 1 at a fixed local position, and salan1 to salan5 tween in one by one, with a burst
 * after each. The same pair of coroutines as in Tray is then started, except that here wait_charc
 * leaves the counter alone.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class indian_thal : MonoBehaviour
{
	public GameObject[] _Characters;
	public GameObject hand2;
	public GameObject hand1;
	public GameObject health1;
	public GameObject health2;
	public GameObject complete;
	public ParticleSystem hit;
	// Start is called before the first frame update
	void Start()
    {
		print(GameManager.Instance.istrue);
    }

	public IEnumerator OnTriggerEnter(Collider other)
	{
		if (other.name == "rotifinal")
		{
			// Counted at the moment of the drop, while Tray counts 2 s after its sequence;
			// Game_succes checks much later, so it sees the count either way.
			GameManager.Instance.deal_success++;
			hit.gameObject.transform.position = this.gameObject.transform.position;
			hit.Play();
			// steam3 was started by Tawa when it accepted compl.
			GameObject.Find("steam3").GetComponent<ParticleSystem>().Stop();
			hand2.SetActive(false);
			Destroy(other.gameObject.GetComponent<Drag>());
			// Undoes the 0.7 scale that Tawa applied to compl.
			other.transform.localScale = new Vector3(1f, 1f, 1f);
			other.transform.localPosition = new Vector3(3.3f, -0.39f, 0f);
			yield return new WaitForSeconds(1f);
			// Each tween lasts 1 s, the burst fires at 0.9 s, and the next tween starts 1 s after
			// that: 1 + 5 × 0.9 + 4 × 1 puts the last burst 9.5 s after the drop.
			iTween.MoveTo(GameObject.Find("salan1"), iTween.Hash("x", 0.073f, "y", -0.359f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
			yield return new WaitForSeconds(0.9f);
			hit.gameObject.transform.position = this.gameObject.transform.position;
			hit.Play();
			yield return new WaitForSeconds(1f);
			iTween.MoveTo(GameObject.Find("salan2"), iTween.Hash("x", 0.623f, "y", -0.007f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
			yield return new WaitForSeconds(0.9f);
			hit.gameObject.transform.position = this.gameObject.transform.position;
			hit.Play();
			yield return new WaitForSeconds(1f);
			iTween.MoveTo(GameObject.Find("salan3"), iTween.Hash("x", -0.594f, "y", -0.095f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
			yield return new WaitForSeconds(0.9f);
			hit.gameObject.transform.position = this.gameObject.transform.position;
			hit.Play();
			yield return new WaitForSeconds(1f);
			iTween.MoveTo(GameObject.Find("salan4"), iTween.Hash("x", -0.048f, "y", 0.303f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
			yield return new WaitForSeconds(0.9f);
			hit.gameObject.transform.position = this.gameObject.transform.position;
			hit.Play();
			yield return new WaitForSeconds(1f);
			iTween.MoveTo(GameObject.Find("salan5"), iTween.Hash("x", 0.024f, "y", -0.024f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
			yield return new WaitForSeconds(0.9f);
			hit.gameObject.transform.position = this.gameObject.transform.position;
			hit.Play();
			// Fireworks start at 9.5 + 2.2 = 11.7 s, and completion is checked 5 s later, at 16.7
			// s after the drop.
			StartCoroutine(wait_charc(2f));
			StartCoroutine(Game_succes(2.2f));

		}
	}

	IEnumerator Game_succes(float WaitTime)
	{
		yield return new WaitForSeconds(WaitTime);
		GameObject.Find("firworks").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(5f);
		// complete is shown only when the shared counter is exactly 2, for example one increment
		// here and one from Tray; the counter is then reset to 0.
		if (GameManager.Instance.deal_success == 2)
		{
			complete.SetActive(true);
			GameManager.Instance.deal_success = 0;
		}
	}

	IEnumerator wait_charc(float WaitTime)
	{
		yield return new WaitForSeconds(WaitTime);
		// Same swap as in Tray, run once per true istrue. The first active entry picks the target:
		// entry 4 goes to (2.5, 1.53), and entries 0 to 3 go to x 1.69 with their own y values.
		if (GameManager.Instance.istrue == true)
		{
			GameManager.Instance.istrue = false;
			_Characters[PlayerPrefs.GetInt("character1") - 1].SetActive(false);
			_Characters[PlayerPrefs.GetInt("character2") - 1].SetActive(true);
			Tradionional_character.item_num++;
			GameObject.Find("character").GetComponent<Tradionional_character>().Generic_Method();
			health1.SetActive(false);
			health2.SetActive(true);
			hand1.SetActive(true);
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
