using UnityEngine;

public class scr : MonoBehaviour
{
	// The player's hit points, full at the start; Level_Reward reads them.
	public static float hitpoints = 100f;
}
