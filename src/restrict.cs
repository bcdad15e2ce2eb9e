using UnityEngine;

public class restrict : MonoBehaviour {
	
	//Keeps the object within a certain height, without it, balls can jump out of the table.
	void FixedUpdate () {
		Vector3 position = transform.position;
		// Only height is clamped, to between -20 and -1.5, so a ball at y -1.2 is put back to
		// -1.5.
		position.y = Mathf.Clamp(position.y,-20f, -1.5f);
		transform.position = position;
	
	}
	//To slow the object down when it hits the wall
	 void OnCollisionEnter (Collision collision){
		if (collision.gameObject.name == "pborder" || collision.gameObject.name == "Leather" || collision.gameObject.name == "Pocket Net") {
			Vector3 velocity = this.rigidbody.velocity;
			// Quarters horizontal speed, so (8, 0, -4) becomes (2, 0, -1); vertical speed is kept.
			velocity.x  = velocity.x/4;
			velocity.z = velocity.z/4;
			this.rigidbody.velocity = velocity;
		}
	}
}
