using UnityEngine;

public class mynewmeu : MonoBehaviour
{
	public static int LevelNum;
	public static int levelstoopen;
	public static int numbers;
	public GameObject mholder;
	
	/// <summary>
	/// Sent by the settings screen's back tap: brings the menu's holder back to x 0, the reverse of
	/// the settings panel moving off to x -1.5.
	/// </summary>
	void MenuChecking()
	{
		iTween.MoveTo(mholder, iTween.Hash("x", 0f, "easeType", iTween.EaseType.easeOutSine));
	}
}
