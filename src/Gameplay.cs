using UnityEngine;

public class Gameplay : MonoBehaviour
{
	// Set when a finished level sends the player back to level selection; MainMenu1.Start reads it.
	public static bool nex;
}
