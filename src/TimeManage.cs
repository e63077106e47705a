/*
 * Counts time down every frame, and the health bar's y scale shrinks to zero over the same span;
 * at zero, Gameover is shown.
 */
using UnityEngine;

public class TimeManage : MonoBehaviour {

    public GameObject health,Gameover;
    public float time = 100f;
    // Use this for initialization
    void Start () {
        iTween.ScaleTo(health, iTween.Hash("y", 0f, "easetype", iTween.EaseType.linear, "time",time));
        CountDown();
    }
	
	// Update is called once per frame
	void Update () {
        CountDown();
	}
    void CountDown()
    {
        if (time > 0)
        {
            time -= Time.deltaTime;
        }
        // This is a separate check rather than an else, so the frame that crosses zero also ends
        // the game; after that it runs again every frame.
        if (time <= 0)
        {
            Gameover.SetActive(true);
            health.SetActive(false);
        }
    }
}
