using UnityEngine;

public class Controller : MonoBehaviour {
	//The ball the player is aiming for, read in pocket.cs to call fouls
	public static bool red, any, yel, gre, bro, blu, pin, bla;
}
