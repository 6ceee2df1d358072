using UnityEngine;

public class BikeSelection : MonoBehaviour
{
	// The level picked in the level select or reached by a race; the garage scene reads it.
	public static int levelselected;
}
