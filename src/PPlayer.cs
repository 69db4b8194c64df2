/*
 * Turns on each gun object whose matching static flag is true when SelectGuns is called; the flags
 * are static so another script can set them before that call, and nothing here turns a gun off.
 */
using UnityEngine;

public class PPlayer : MonoBehaviour
{
	public GameObject gun0;
	public GameObject gun1;
	public GameObject gun2;
	public GameObject gun3;
	public GameObject gun4;
	public GameObject gun5;
	public static bool guns0;
	public static bool guns1;
	public static bool guns2;
	public static bool guns3;
	public static bool guns4;
	public static bool guns5;
	void Start ()
	{
		
	}
	void Update ()
	{
		
	}
	public void SelectGuns()
	{
		 if (guns0==true) {
			gun0.SetActive (true);
		}
		 if (guns1==true) {
			gun1.SetActive (true);
		}
		 if (guns2==true) {
			gun2.SetActive (true);
		}
		 if (guns3==true) {
			gun3.SetActive (true);
		}
		 if (guns4==true) {
			gun4.SetActive (true);
		}
		 if (guns5==true) {
			gun5.SetActive (true);
		}
	}
}
