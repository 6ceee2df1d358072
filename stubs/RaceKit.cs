// Stand-ins of the race and bike kits the game is played on, which this project doesn't hold:
// just the members the scripts use. The player's bike receives YouWin and YouLose and logs them.
using UnityEngine;

public class MotorGUI : MonoBehaviour
{
}

public class MotorControl : MonoBehaviour
{
	public static int score;

	void YouWin()
	{
		Debug.Log("YouWin");
	}

	void YouLose()
	{
		Debug.Log("YouLose");
	}
}

public class RaceUIMobileSample : MonoBehaviour
{
	public static string time;
}
