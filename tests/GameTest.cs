using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene with a main camera, fresh game statics and no saved
/// preferences, and builds what its scene holds as the host does.
/// </summary>
public abstract class GameTest
{
	static readonly Dictionary<FieldInfo, object> firstState = typeof(AppController)
		.GetFields(BindingFlags.Static | BindingFlags.Public).ToDictionary(f => f, f => f.GetValue(null));

	protected GameTest() { Reset(); }

	protected static void Reset()
	{
		Host.Reset();
		foreach (KeyValuePair<FieldInfo, object> field in firstState)
			field.Key.SetValue(null, field.Value is ICloneable list ? list.Clone() : field.Value);
		SoundInit.AudioBegin = GoogleMobileAdsDemoScript.AdsBegin = false;
		SoundPoolInit.activity = GoogleAnalytics.GAActivity = new AndroidJavaObject("activity");
		Classroom.Camera();
	}

	/// <summary>An inactive object holding a sprite, a box collider, an audio source and the script.</summary>
	protected static T Add<T>(float x = 0, float y = 0, GameObject parent = null) where T : Component, new()
	{
		return Classroom.Box<T>(Classroom.Art(typeof(T).Name, x, y, parent), 1, 1);
	}

	protected static void Activate(params Component[] scripts)
	{
		foreach (Component s in scripts) s.gameObject.SetActive(true);
		Host.Step();
	}

	protected static void Tap(Component c) { Host.Tap(c.transform.position); }

	protected static bool Logged(string text) { return Host.Log.Any(l => l.Contains(text)); }

	protected static Sprite Art(string name) { return new Sprite { name = name }; }

	/// <summary>A level's button on the map, an opened level, with too few invites opening the dialogue.</summary>
	protected static passedlevelchk Level(int number, float x, GameObject invites)
	{
		passedlevelchk level = Add<passedlevelchk>(x, 0);
		Classroom.Art("child", 0, 0, level.gameObject, false);
		Classroom.Art("child", 0, 0, level.gameObject);
		level.levelnumber = number;
		level.cam = Camera.main.gameObject;
		level.fbDialogueBox = invites;
		PlayerPrefs.SetInt("level" + number, 1);
		return level;
	}

	/// <summary>The classroom of an opened level, after its first frame.</summary>
	protected static Classroom Room(int level)
	{
		AppController.selectedlevel = level;
		PlayerPrefs.SetInt("level" + level, 1);
		Classroom room = Classroom.Build();
		Host.Step();
		return room;
	}

	/// <summary>Touches and holds the first classmate's desk and, once there, sends the trigger.</summary>
	protected static GameObject SitAtDesk(Classroom room)
	{
		GameObject mate = AppController.studentanimation[0];
		Host.Press(Host.ToScreen(mate.transform.position));
		Host.Run(2);
		mate.SendMessage("OnTriggerEnter2D", room.head.collider2D);
		Host.Step();
		return mate;
	}

	/// <summary>One cycle of the copy animation's events.</summary>
	protected static void Copy(GameObject mate)
	{
		mate.SendMessage("function2");
		mate.SendMessage("CheatingCountIncrement");
		Host.Step();
	}
}
