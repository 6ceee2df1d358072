// Stand-in of the game services (achievements behind a sign-in): not rebuilt. It logs and signs
// in nowhere.
using UnityEngine;

public class GSConfig
{
	public static void checkAchievments()
	{
		Debug.Log("achievements checked");
	}
}
