using UnityEngine;

/// <summary>
/// One per traditional scene: istrue is true while the first customer is served, deal_success
/// counts the dishes served this round.
/// </summary>
public class GameManager : MonoBehaviour {

	public static GameManager Instance;
	public bool istrue = true;
	public int deal_success;

	void Awake () {
		Instance = this;
	}
}
