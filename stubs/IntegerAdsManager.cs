// Stand-in of the ad and sharing service: not rebuilt. It logs what it was asked for and shows
// nothing.
using UnityEngine;

public enum GameState
{
	LEVEL_COMPLETE,
	LEVEL_FAIL
}

public class IntegerAdsManager
{
	public static readonly IntegerAdsManager Instance = new IntegerAdsManager();

	public void ShowAd(GameState state)
	{
		Debug.Log("ad asked for: " + state);
	}

	public void ShowPopupAd(GameState state)
	{
		Debug.Log("popup ad asked for: " + state);
	}

	public void Share()
	{
		Debug.Log("share asked for");
	}
}
