// Plays the engine's part: builds a small table in code and sends the scripts their messages.
using System;
using UnityEngine;

Time.deltaTime = 1f / 60f;
var balls = new GameObject[4];
string[] names = { "red1", "red2", "yellow(Clone)", "manna(Clone)" };
for (int i = 0; i < balls.Length; i++) {
	balls[i] = new GameObject(names[i]);
	balls[i].transform.position = new Vector3(i * 2f, -1.5f, 10f);
	balls[i].AddComponent<Rigidbody>();
	balls[i].AddComponent<Collider>();
	balls[i].AddComponent<restrict>();
}
var cue = balls[3];
var cam = new GameObject("Main Camera");
cam.AddComponent<SmoothFollow>().target = cue.transform;

var hole = new GameObject("Pocket");
hole.AddComponent<Collider>();
var source = hole.AddComponent<AudioSource>();
hole.AddComponent<pocket>().poot = new AudioClip { name = "poot" };
new GameObject("Controller").AddComponent<Controller>();
hole.SendMessage("Start");

// The cue ball rolls along +x and turns to face its way; red2 has bounced up to -1.2
var roll = cue.GetComponent<Rigidbody>();
roll.velocity = new Vector3(3f, 0f, 0f);
balls[1].transform.position = new Vector3(2f, -1.2f, 10f);
for (int frame = 1; frame <= 180; frame++) {
	foreach (var ball in balls)
		ball.SendMessage("FixedUpdate");
	if (frame == 1)
		Console.WriteLine("red2 bounced to y -1.2, held at y " + balls[1].transform.position.y);
	cue.transform.position += roll.velocity * Time.deltaTime;
	cue.transform.eulerAngles = new Vector3(0f, Math.Min(90f, frame * 1.5f), 0f);
	cam.SendMessage("LateUpdate");
	if (frame % 45 == 0)
		Console.WriteLine("frame " + frame + ": cue ball " + cue.transform.position + " yaw " + cue.transform.eulerAngles.y
			+ ", camera " + cam.transform.position + " yaw " + cam.transform.eulerAngles.y.ToString("F1"));
}

var yellow = balls[2];
var bounce = yellow.GetComponent<Rigidbody>();
bounce.velocity = new Vector3(8f, 0f, -4f);
Console.Write("yellow hits pborder at " + bounce.velocity);
yellow.SendMessage("OnCollisionEnter", new Collision(new GameObject("pborder")));
Console.WriteLine(", leaves at " + bounce.velocity);

// Pots, with the ball on set as the game would; fal stays set until Start, so the foul comes last
Pot(balls[0], "red", 0);
Pot(yellow, "any", 0);
Pot(balls[1], "yel", 1);

// Last the cue ball drops in: it is gone and the camera stays where it was
Vector3 stayed = cam.transform.position;
hole.SendMessage("OnTriggerEnter", cue.GetComponent<Collider>());
cam.SendMessage("LateUpdate");
Console.WriteLine("manna(Clone) potted: gone " + !cue + ", camera stayed at " + stayed + ": " + cam.transform.position.Equals(stayed));

void Pot (GameObject ball, string on, int sound) {
	Controller.red = on == "red";
	Controller.any = on == "any";
	Controller.yel = on == "yel";
	PlayerPrefs.SetInt("sound", sound);
	int before = source.played.Count;
	hole.SendMessage("OnTriggerEnter", ball.GetComponent<Collider>());
	Console.WriteLine(ball.name + " potted with " + on + " on, sound " + sound + ": naam " + pocket.naam + ", pot " + pocket.pot
		+ ", fal " + pocket.fal + ", gone " + !ball + ", poot played " + (source.played.Count > before));
}
