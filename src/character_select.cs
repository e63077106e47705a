/*
 * Lets the player pick two customers. Start requests a banner and slides a callout in with a
 * sound, then out again 1.5 s later. The left and right handlers pan the camera while a button is
 * held and stop it on release. charct_fun stores the first pick under "character1" and the second
 * under "character2", then loads the loading scene with scene number 3.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class character_select : MonoBehaviour {

	public GameObject callout;
	public GameObject cam;
	public GameObject[] character;
	/// <summary>
	/// Counts picks from 1 and reaches 3 after the second pick, so any later call to charct_fun
	/// does nothing.
	/// </summary>
	int _CharacterCount = 1;
	// Use this for initialization
	void Start () {
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.BottomCenter);
		StartCoroutine (wait_calout (0.5f));
	}

	IEnumerator wait_calout(float WaitTime)
	{
		yield return new WaitForSeconds (WaitTime);
		iTween.MoveTo (callout,iTween.Hash("x",-0.23f,"y",1.14f,"islocal",true,"easetype",iTween.EaseType.easeInBounce,"time",1f));
		GameObject.Find ("sound_character").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (1.5f);
		iTween.MoveTo (callout,iTween.Hash("x",-10f,"y",1.14f,"islocal",true,"easetype",iTween.EaseType.easeInBack,"time",1f));

	}
	// Update is called once per frame
	void Update () {
		
	}
	public void left_down()
	{
		// Uses speed rather than time, so the pan rate is constant: 2 toward x 0 going left, 0.5
		// toward x 9.2 going right.
		iTween.MoveTo (cam,iTween.Hash("x",0f,"islocal",true,"easetype",iTween.EaseType.linear,"speed",2f));
	}
	public void left_up()
	{
		iTween.Stop (cam); 
	}
	public void right_down()
	{
		iTween.MoveTo (cam,iTween.Hash("x",9.2f,"islocal",true,"easetype",iTween.EaseType.linear,"speed",0.5f));
	}
	public void right_up()
	{
		iTween.Stop (cam);
	}
	/// <summary>
	/// a is 1-based: a pick of 3 stores 3 and changes character[2]. Disabling its animator and
	/// collider freezes the picked character at 1.1 scale and stops it being picked again.
	/// </summary>
	public void charct_fun(int a)
	{
		if (_CharacterCount == 1) {

			PlayerPrefs.SetInt ("character1", a);
			_CharacterCount = _CharacterCount + 1;
			character [a - 1].GetComponent<Animator> ().enabled = false;
			character [a - 1].transform.localScale = new Vector3 (1.1f, 1.1f, 1.1f);
			character [a - 1].GetComponent<BoxCollider> ().enabled = false;
		} 

		else if (_CharacterCount == 2) {
			PlayerPrefs.SetInt ("character2", a);
			_CharacterCount = _CharacterCount + 1;
				character [a - 1].GetComponent<Animator> ().enabled = false;
				character [a - 1].transform.localScale = new Vector3 (1.1f, 1.1f, 1.1f);
				character [a - 1].GetComponent<BoxCollider> ().enabled = false;
			// The 1 s delay lets the second pick's change show before the scene switches.
			StartCoroutine (wait_long (1f));
			
			}
	}
	IEnumerator wait_long(float WaitTime)
	{
		yield return new WaitForSeconds (WaitTime);
		LoadingScene.SceneNumber = 3;
		Application.LoadLevel ("LoadingScene");
	}
}
