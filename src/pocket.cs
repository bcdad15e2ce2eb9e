/*
 * Handles balls entering a pocket's trigger. For the named reds, colours and manna, it may play a
 * sound and marks a foul when the ball differs from the one Controller's flags say is on. It then
 * records the ball's name, raises pot and destroys the ball. The three static fields are shared by
 * every pocket and are public, so a pot in any pocket lands in the same place. Start resets them,
 * and otherwise this class only sets them true or overwrites them.
 */
using UnityEngine;

public class pocket : MonoBehaviour {
	//Used in Controller.cs to check which object was collected
	public static string naam; 
	//Checks if object was pocketed
	public static bool pot ;
	/// <summary>
	/// Set true here on a wrong-ball pot and cleared in this class only by Start, so once raised it
	/// stays until another class resets it.
	/// </summary>
	public static bool fal ;
	/// <summary>
	/// Played on the GameObject's audio source for each listed ball that drops in while sound is
	/// enabled.
	/// </summary>
	public AudioClip poot ;
	
	// Use this for initialization
	void Start () {

		// Because the fields are static, every pocket's Start clears the same shared values.
		naam = null;
		pot = false ;
		fal = false ;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Runs for any collider that enters; objects whose names are not in the lists below are left
	/// untouched and not destroyed.
	/// </summary>
	void OnTriggerEnter(Collider collision){  
		//plays bounce sound if ball bounces into a pocket
		if (PlayerPrefs.GetInt ("sound") == 0) {
			// PlayerPrefs.GetInt returns 0 when the "sound" key is missing, so the sound plays by
			// default; this name list matches the one below, so every handled ball makes the
			// sound.
			if (collision.gameObject.name == "red1" || collision.gameObject.name == "red2" || collision.gameObject.name == "red3" ||
			    collision.gameObject.name == "red4" || collision.gameObject.name == "red5" || collision.gameObject.name == "red6" ||
			    collision.gameObject.name == "red7" || collision.gameObject.name == "red8" || collision.gameObject.name == "red9" ||
			    collision.gameObject.name == "red10" || collision.gameObject.name == "yellow(Clone)" || collision.gameObject.name == "green(Clone)"
			    || collision.gameObject.name == "brown(Clone)" || collision.gameObject.name == "blue(Clone)" || collision.gameObject.name == "pink(Clone)"
			    || collision.gameObject.name == "black(Clone)" || collision.gameObject.name == "manna(Clone)")
				audio.PlayOneShot (poot);
			}
		// Colours are matched by their (Clone) names and reds by red1 to red10; manna is handled
		// and destroyed too, but it is in no foul list, so it never raises fal.
		if (collision.gameObject.name == "yellow(Clone)" || collision.gameObject.name == "green(Clone)"
		    || collision.gameObject.name == "brown(Clone)" || collision.gameObject.name == "blue(Clone)" || collision.gameObject.name == "pink(Clone)"
		    || collision.gameObject.name == "black(Clone)" || collision.gameObject.name == "manna(Clone)" || collision.gameObject.name == "red1" || collision.gameObject.name == "red2" ||
		    collision.gameObject.name == "red3" ||
		    collision.gameObject.name == "red4" || collision.gameObject.name == "red5" || collision.gameObject.name == "red6" ||
		    collision.gameObject.name == "red7" || collision.gameObject.name == "red8" || collision.gameObject.name == "red9" ||
		    collision.gameObject.name == "red10"){
			/*Flags a foul when a ball other than the one the player is aiming for goes into the pocket*/
			if (Controller.red) {
				// Only the first true Controller flag in this chain is used; with red on, any
				// colour is a foul, while another red or manna is not.
				if (collision.gameObject.name == "yellow(Clone)" || collision.gameObject.name == "green(Clone)"
				    || collision.gameObject.name == "brown(Clone)" || collision.gameObject.name == "blue(Clone)" || collision.gameObject.name == "pink(Clone)"
				    || collision.gameObject.name == "black(Clone)")
					fal = true;
			}
			else if (Controller.any) {
				// With any colour on, a red is the foul, e.g. red3 dropping sets fal while pink
				// does not.
				if (collision.gameObject.name == "red1" || collision.gameObject.name == "red2" || collision.gameObject.name == "red3" ||
				    collision.gameObject.name == "red4" || collision.gameObject.name == "red5" || collision.gameObject.name == "red6" ||
				    collision.gameObject.name == "red7" || collision.gameObject.name == "red8" || collision.gameObject.name == "red9" ||
				    collision.gameObject.name == "red10")
					fal = true;
				
			}
			else if (Controller.yel) {
				// With a single colour on, every other colour and every red is a foul; yellow
				// itself and manna pass.
				if (collision.gameObject.name == "green(Clone)"
				    || collision.gameObject.name == "brown(Clone)" || collision.gameObject.name == "blue(Clone)" || collision.gameObject.name == "pink(Clone)"
				    || collision.gameObject.name == "black(Clone)" || collision.gameObject.name == "red1" || collision.gameObject.name == "red2" ||
				    collision.gameObject.name == "red3" ||
				    collision.gameObject.name == "red4" || collision.gameObject.name == "red5" || collision.gameObject.name == "red6" ||
				    collision.gameObject.name == "red7" || collision.gameObject.name == "red8" || collision.gameObject.name == "red9" ||
				    collision.gameObject.name == "red10")
					fal = true;
				
			}
			else if (Controller.gre) {
				// Same rule with green on: everything but green and manna sets fal.
				if (collision.gameObject.name == "yellow(Clone)"
				    || collision.gameObject.name == "brown(Clone)" || collision.gameObject.name == "blue(Clone)" || collision.gameObject.name == "pink(Clone)"
				    || collision.gameObject.name == "black(Clone)" || collision.gameObject.name == "red1" || collision.gameObject.name == "red2" ||
				    collision.gameObject.name == "red3" ||
				    collision.gameObject.name == "red4" || collision.gameObject.name == "red5" || collision.gameObject.name == "red6" ||
				    collision.gameObject.name == "red7" || collision.gameObject.name == "red8" || collision.gameObject.name == "red9" ||
				    collision.gameObject.name == "red10")
					fal = true;
				
			}
			else if (Controller.bro) {
				// Same rule with brown on: everything but brown and manna sets fal.
				if (collision.gameObject.name == "yellow(Clone)" || collision.gameObject.name == "green(Clone)"
				     || collision.gameObject.name == "blue(Clone)" || collision.gameObject.name == "pink(Clone)"
				    || collision.gameObject.name == "black(Clone)" || collision.gameObject.name == "red1" || collision.gameObject.name == "red2" ||
				    collision.gameObject.name == "red3" ||
				    collision.gameObject.name == "red4" || collision.gameObject.name == "red5" || collision.gameObject.name == "red6" ||
				    collision.gameObject.name == "red7" || collision.gameObject.name == "red8" || collision.gameObject.name == "red9" ||
				    collision.gameObject.name == "red10")
					fal = true;
				
			}
			else if (Controller.blu) {
				// Same rule with blue on: everything but blue and manna sets fal.
				if (collision.gameObject.name == "yellow(Clone)" || collision.gameObject.name == "green(Clone)"
				    || collision.gameObject.name == "brown(Clone)"  || collision.gameObject.name == "pink(Clone)"
				    || collision.gameObject.name == "black(Clone)" || collision.gameObject.name == "red1" || collision.gameObject.name == "red2" ||
				    collision.gameObject.name == "red3" ||
				    collision.gameObject.name == "red4" || collision.gameObject.name == "red5" || collision.gameObject.name == "red6" ||
				    collision.gameObject.name == "red7" || collision.gameObject.name == "red8" || collision.gameObject.name == "red9" ||
				    collision.gameObject.name == "red10")
					fal = true;
				
			}
			else if (Controller.pin) {
				// Same rule with pink on: everything but pink and manna sets fal.
				if (collision.gameObject.name == "yellow(Clone)" || collision.gameObject.name == "green(Clone)"
				    || collision.gameObject.name == "brown(Clone)" || collision.gameObject.name == "blue(Clone)"
				    || collision.gameObject.name == "black(Clone)" || collision.gameObject.name == "red1" || collision.gameObject.name == "red2" ||
				    collision.gameObject.name == "red3" ||
				    collision.gameObject.name == "red4" || collision.gameObject.name == "red5" || collision.gameObject.name == "red6" ||
				    collision.gameObject.name == "red7" || collision.gameObject.name == "red8" || collision.gameObject.name == "red9" ||
				    collision.gameObject.name == "red10")
					fal = true;
				
			}
			else if (Controller.bla) {
				// Same rule with black on: everything but black and manna sets fal.
				if (collision.gameObject.name == "yellow(Clone)" || collision.gameObject.name == "green(Clone)"
				    || collision.gameObject.name == "brown(Clone)" || collision.gameObject.name == "blue(Clone)" || collision.gameObject.name == "pink(Clone)"
				     || collision.gameObject.name == "red1" || collision.gameObject.name == "red2" ||
				    collision.gameObject.name == "red3" ||
				    collision.gameObject.name == "red4" || collision.gameObject.name == "red5" || collision.gameObject.name == "red6" ||
				    collision.gameObject.name == "red7" || collision.gameObject.name == "red8" || collision.gameObject.name == "red9" ||
				    collision.gameObject.name == "red10")
					fal = true;
				
			}
			//Passes the collected object's name to Controller.cs
			naam = collision.gameObject.name;
			// If several balls drop before naam is read, it holds only the last name while pot
			// simply stays true; when no Controller flag is true, the ball is still recorded but
			// no foul is set.
			pot = true;
			//Destroys the object
			Destroy(collision.gameObject);
				
				
		}
		
		
		
	}
	
}
