using System.Linq;
using UnityEngine;

/// <summary>
/// Does the Unity host's part for the classroom scene: builds the objects that the scene holds, with
/// blank placeholder art and the inspector values the scripts read, activates them as a scene load
/// does, and then plays the level, doing what Unity's physics and animator would do.
/// </summary>
public class Classroom
{
	public const float SeatX = -3.0f, SeatY = -5.757f;
	public GameObject head, teacher, fill, dialogue;

	/// <summary>An object for the scene; a root starts inactive, to be activated once filled.</summary>
	public static GameObject Make(string name, float x = 0, float y = 0, GameObject parent = null)
	{
		GameObject g = new GameObject(name);
		if (parent == null) g.SetActive(false);
		else g.transform.parent = parent.transform;
		g.transform.localPosition = new Vector3(x, y, 0);
		return g;
	}

	/// <summary>An object with a blank sprite named as it is; a child is active unless told not to be.</summary>
	public static GameObject Art(string name, float x = 0, float y = 0, GameObject parent = null, bool active = true)
	{
		GameObject g = Make(name, x, y, parent);
		g.AddComponent<SpriteRenderer>().sprite = new Sprite { name = name };
		if (parent != null) g.SetActive(active);
		return g;
	}

	static GameObject[] Prefabs(string name, int count)
	{
		return Enumerable.Range(0, count).Select(i => Art(name + i)).ToArray();
	}

	/// <summary>Adds a box collider of the size, an audio source and the script.</summary>
	public static T Box<T>(GameObject g, float width, float height) where T : Component, new()
	{
		g.AddComponent<BoxCollider2D>().size = new Vector2(width, height);
		g.AddComponent<AudioSource>();
		return g.AddComponent<T>();
	}

	/// <summary>The active main camera, over the 12.8-unit-high classroom.</summary>
	public static Camera Camera()
	{
		GameObject cam = Make("Main Camera", 0, 0);
		cam.tag = "MainCamera";
		cam.transform.position = new Vector3(0, 0, -10);
		cam.SetActive(true);
		Camera camera = cam.AddComponent<Camera>();
		camera.orthographicSize = 6.4f;
		return camera;
	}

	/// <summary>The scene of the selected level, activated.</summary>
	public static Classroom Build()
	{
		Classroom room = new Classroom();
		Camera();

		GameObject bar = Make("boundrybar");
		for (int i = 0; i < 5; i++) Art("barpart" + i, 0, 0, bar);
		room.fill = Art("cheatingbar", 0, 0, bar);
		room.fill.transform.localScale = new Vector3(0, 1, 0);

		room.head = Art("head", SeatX, SeatY);
		room.head.tag = "Player";
		room.head.AddComponent<Animator>();
		Art("hair", 0, 0, room.head);
		Art("hand", 0, 0, room.head);
		Art("back", 0, 0, room.head, false);
		pathfinding walk = Box<pathfinding>(room.head, 0.8f, 0.8f);
		walk.row = 6;
		walk.colm = 4;

		GameObject ghost = Art("ghost");
		ghostpowerup power = Box<ghostpowerup>(ghost, 1, 1);
		power.head = room.head;
		power.ghostsprite = new Sprite { name = "ghost" };
		power.headsprite = room.head.GetComponent<SpriteRenderer>().sprite;

		changebg bg = Art("background").AddComponent<changebg>();
		bg.allbg = Enumerable.Range(0, 10).Select(i => new Sprite { name = "background" + i }).ToArray();
		bg.teachertables = Prefabs("teachertable", 10);
		bg.teachers = Prefabs("teacher", 5);
		bg.ghost = ghost;
		GameObject desks = Make("desks");
		desks.AddComponent<instantiatetable>().hurdles = Prefabs("desk", 10);

		instantiatestudent seats = Make("classmates").AddComponent<instantiatestudent>();
		GameObject[] classmates = Enumerable.Range(2, 4).Select(Classmate).ToArray();
		seats.student1 = classmates[3];
		seats.student2 = classmates[0];
		seats.student3 = classmates[1];
		seats.student4 = classmates[2];

		room.dialogue = Make("dialogue");
		for (int i = 0; i < 10; i++) Art("dialogue" + i, 0, 0, room.dialogue, false);
		room.teacher = Make("litparent", -0.25f, 3.74f);
		room.teacher.AddComponent<Animator>();
		GameObject light = Art("light", 0, 0, room.teacher);
		light.AddComponent<Animator>();
		radar stare = Box<radar>(room.teacher, 1, 1);
		stare.warning = Make("warning");
		stare.warning.AddComponent<AudioSource>();
		stare.warning.AddComponent<teacherwarning>();
		stare.bar = room.fill;
		stare.smile = Art("smile");
		stare.lids = Art("lids");
		stare.dialoge = room.dialogue;
		stare.head = room.head;
		stare.rithand = Art("righthand");
		room.teacher.AddComponent<cheatingalert>().warning = Make("alert");

		GameObject sound = Make("sound");
		sound.AddComponent<AudioSource>();
		sound.AddComponent<soundHandLer>().sound = new[] { new AudioClip { name = "walking" } };
		GameObject clock = Make("timer");
		clock.AddComponent<AudioSource>();
		clock.AddComponent<CTimer>().timer = 60;

		scoring score = room.head.AddComponent<scoring>();
		GameObject[] zones = Enumerable.Range(0, 4).Select(i => Make("zone" + i, -2.7f + 1.8f * i, -5.36f)).ToArray();
		foreach (GameObject z in zones) z.AddComponent<BoxCollider2D>().size = new Vector2(1.8f, 1.28f);
		score.a = zones[0];
		score.b = zones[1];
		score.c = zones[2];
		score.d = zones[3];
		score.dialoge = room.dialogue;
		score.score = Make("score");
		score.timeover = Make("timeover");
		score.fb = Make("fbshare");
		score.ach = Make("achievements");
		score.cryingstudent = Make("crying");
		score.gameOverObject = Make("gameover");

		foreach (GameObject g in new[] { bar, room.head, bg.gameObject, desks, seats.gameObject, room.teacher, sound, clock }.Concat(zones))
			g.SetActive(true);
		return room;
	}

	/// <summary>A classmate prefab: child 0 copies, 5 and 6 cry, 8 warns.</summary>
	static GameObject Classmate(int code)
	{
		GameObject g = Art("classmate" + code);
		g.AddComponent<Animator>();
		cheatingbaractivation copy = Box<cheatingbaractivation>(g, 1.6f, 1.2f);
		copy.greenLimit = 3;
		copy.yellowLimit = 6;
		copy.redLimit = 9;
		copy.bar = Prefabs("bar", 3);
		for (int i = 0; i < 9; i++) Art("part" + i, 0, 0, g, i != 0 && i != 5 && i != 6 && i != 8);
		return g;
	}

	/// <summary>
	/// Touches the first classmate's desk and holds until the level ends: sends the trigger when the
	/// player reaches the desk, the copy animation's events on that desk each second while it plays,
	/// and, while the teacher stares, the stare's trigger on the player and after 2 s its end event.
	/// </summary>
	public string Play(float seconds = 70)
	{
		Host.Step();
		GameObject target = AppController.studentanimation[0];
		bool arrived = false;
		float nextCopy = 0, stareStart = -1;
		Host.Press(Host.ToScreen(target.transform.position));
		for (float t = 0; t < seconds && Outcome() == null; t += 0.02f)
		{
			Host.Step();
			if (!arrived && AppController.isCheating)
			{
				target.SendMessage("OnTriggerEnter2D", head.collider2D);
				arrived = true;
				nextCopy = Time.time + 1;
			}
			if (arrived && target.transform.GetChild(0).gameObject.activeInHierarchy && Time.time >= nextCopy)
			{
				target.SendMessage("function2");
				if (target.transform.GetChild(0).gameObject.activeInHierarchy) target.SendMessage("CheatingCountIncrement");
				nextCopy = Time.time + 1;
			}
			if (stareStart < 0 && teacher.GetComponent<Animator>().GetInteger("radarlimit") != 0)
			{
				stareStart = Time.time;
				if (head.collider2D.enabled) teacher.SendMessage("OnTriggerEnter2D", head.collider2D);
			}
			else if (stareStart >= 0 && Time.time - stareStart >= 2)
			{
				teacher.SendMessage("scale");
				stareStart = -1;
			}
		}
		Host.Run(5);
		return Outcome();
	}

	static string Outcome()
	{
		return AppController.success ? "success" : AppController.busted ? "busted" : AppController.Ctimeover ? "time over" : null;
	}
}
