// The start: plays Unity's part. It builds the level and brain scenes from the game's real classes, runs frames
// on the stand-in of stubs/ and reads input commands, one a line (see README.md).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Utility;

public static class Program
{
	/// <summary>
	/// Each frame that a command runs lasts this many real seconds, so "wait 1" runs 50 frames. The
	/// count is rounded half to even, so "wait 0.05" gives 2.5 and then 2 frames. Engine.Frame
	/// multiplies the step by Time.timeScale.
	/// </summary>
	const float Step = 0.02f;

	public static void Main()
	{
		string line;
		while ((line = Console.ReadLine()) != null)
			Run(line);
	}

	/// <summary>
	/// The invariant culture makes float.Parse read "0.5" and makes printed numbers use a dot on
	/// any machine. SceneLoader is set here so that Application.LoadLevel builds scenes through
	/// Build.
	/// </summary>
	static Program()
	{
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Engine.SceneLoader = Build;
	}

	/// <summary>Runs one command line; an error is printed and the run goes on.</summary>
	public static void Run(string line)
	{
		// Text after '#' is a comment. The rest is split on spaces, and empty words are dropped.
		string[] w = line.Split('#')[0].Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// The commands are pref (two words read, three words set), load, wait, touch, key, and
		// click, get or set. Touch takes groups of four words (finger, phase, x, y), so "touch 0
		// began 960 540" is one touch, and the phase name may be in any case. A missing pref key
		// prints 0.
		try
		{
			if (w.Length == 0)
				return;
			else if (w[0] == "pref" && w.Length == 3)
				PlayerPrefs.SetInt(w[1], int.Parse(w[2]));
			else if (w[0] == "pref" && w.Length == 2)
				Console.WriteLine(PlayerPrefs.GetInt(w[1]));
			else if (w[0] == "load")
			{
				// No frame is running here, so the stub loads the scene at once instead of at the
				// end of a frame.
				Application.LoadLevel(int.Parse(w[1]));
				// This zero-length frame runs Awake and Start of the new scripts, then Update and
				// LateUpdate. Because deltaTime is 0, FixedUpdate and the physics step are
				// skipped.
				Engine.Frame(0);
			}
			else if (w[0] == "wait")
				for (int i = (int)Math.Round(float.Parse(w[1]) / Step); i > 0; i--)
					Engine.Frame(Step);
			else if (w[0] == "touch" && w.Length % 4 == 1)
				Engine.Frame(Step, Enumerable.Range(0, w.Length / 4).Select(i => new Touch {
					fingerId = int.Parse(w[4 * i + 1]),
					phase = Enum.Parse<TouchPhase>(w[4 * i + 2], true),
					position = new Vector2(float.Parse(w[4 * i + 3]), float.Parse(w[4 * i + 4])) }).ToArray());
			else if (w[0] == "key")
				Engine.Frame(Step, null, Enum.Parse<KeyCode>(w[1]));
			else if ((w[0] == "click" || w[0] == "get" || w[0] == "set") && w.Length > 2)
				Member(w[0], w[1], w[2].Split('.'), w.Skip(3).ToArray());
			else
				throw new FormatException();
		}
		catch (Exception e)
		{
			// Reflection wraps a script's exception in TargetInvocationException, so the inner
			// message is printed when there is one. Parse errors and FormatException end up here
			// too.
			Console.WriteLine("can't read '" + line + "': " + (e.InnerException ?? e).Message);
		}
	}

	/// <summary>click, set or get a member of a component (or of the object itself) by reflection.</summary>
	static void Member(string verb, string objectName, string[] path, string[] args)
	{
		// Engine.Objects includes inactive objects, unlike GameObject.Find. If several objects
		// share the name, the first one is used.
		GameObject go = Engine.Objects.FirstOrDefault(o => o.name == objectName);
		if (go == null)
		{
			Console.WriteLine("no " + objectName);
			return;
		}
		// When the first path part is "GameObject", the target is the object itself. Otherwise it
		// is the first component whose short type name matches that part.
		object target = path[0] == "GameObject" ? go : go.GetComponents<Component>().FirstOrDefault(c => c.GetType().Name == path[0]);
		if (target == null)
		{
			Console.WriteLine("no " + path[0] + " on " + objectName);
			return;
		}
		// The middle parts are read in turn, each as a field or a property. For example, "get
		// heart Transform.position" prints "(-4.0, 2.0, 0.0)".
		for (int i = 1; i < path.Length - 1; i++)
			target = Get(target, path[i]);
		string last = path[path.Length - 1];
		FieldInfo field = target.GetType().GetField(last);
		PropertyInfo property = target.GetType().GetProperty(last);
		// A field wins over a property of the same name. A null type means the last part names
		// neither, and it is then looked up as a method.
		Type type = field?.FieldType ?? property?.PropertyType;
		object value;
		if (verb == "set")
		{
			// The words are parsed into the member's type; a Vector3 takes three numbers.
			value = Parse(new[] { type }, args)[0];
			if (field != null)
				field.SetValue(target, value);
			else
				property.SetValue(target, value);
			return;
		}
		// Click reads a field or property too, but only get prints the value.
		if (type != null)
			value = Get(target, last);
		else
		{
			// The method is chosen by name and by the number of words its parameters take, with a
			// Vector3 counting three. The first match is used. If nothing matches, First throws,
			// and Run reports the error. For example, "click heart OrganAutoPlacer.TouchRelease"
			// calls the method with no arguments.
			MethodInfo method = target.GetType().GetMethods().First(m => m.Name == last && m.GetParameters().Sum(p => Words(p.ParameterType)) == args.Length);
			value = method.Invoke(target, Parse(method.GetParameters().Select(p => p.ParameterType).ToArray(), args));
		}
		// A destroyed Unity object compares equal to null under the stub's == operator, so it
		// prints as "null".
		if (verb == "get")
			Console.WriteLine(value == null || value is UnityEngine.Object o && o == null ? "null" : value.ToString());
	}

	static object Get(object target, string member)
	{
		FieldInfo field = target.GetType().GetField(member);
		// A field is read first. If there is neither a field nor a property of that name,
		// GetProperty returns null and the call throws.
		return field != null ? field.GetValue(target) : target.GetType().GetProperty(member).GetValue(target);
	}

	static int Words(Type type) => type == typeof(Vector3) ? 3 : 1;

	/// <summary>Numbers, true/false, names of enums or strings; a Vector3 takes three numbers.</summary>
	static object[] Parse(Type[] types, string[] words)
	{
		// The counter k is shared by all the lambda's calls. ToArray runs them in order, so the
		// words are used left to right. Extra words are ignored, and too few words throw.
		int k = 0;
		return types.Select(t => t == typeof(Vector3)
			? new Vector3(float.Parse(words[k++]), float.Parse(words[k++]), float.Parse(words[k++]))
			: t.IsEnum ? Enum.Parse(t, words[k++]) : Convert.ChangeType(words[k++], t)).ToArray();
	}

	/// <summary>
	/// Only scenes 1 and 2 have content. Any other number gives an empty scene but still prints the
	/// line.
	/// </summary>
	static void Build(int scene)
	{
		if (scene == 1)
			Level();
		if (scene == 2)
			Brain();
		Console.WriteLine("loaded scene " + scene);
	}

	/// <summary>
	/// An inactive object stays in Engine.Objects, so get and set can still reach it, but its
	/// scripts get no messages.
	/// </summary>
	static GameObject Make(string name, float x = 0, float y = 0, float z = 0, string tag = "Untagged", int layer = 0, bool active = true)
	{
		var go = new GameObject(name) { tag = tag, layer = layer };
		go.transform.position = new Vector3(x, y, z);
		go.SetActive(active);
		return go;
	}

	static BoxCollider Box(GameObject go, bool trigger = false)
	{
		var box = go.AddComponent<BoxCollider>();
		box.isTrigger = trigger;
		return box;
	}

	static Rigidbody Body(GameObject go, bool kinematic = false)
	{
		var rb = go.AddComponent<Rigidbody>();
		rb.isKinematic = kinematic;
		return rb;
	}

	/// <summary>A draggable thing: a Rigidbody and a box.</summary>
	static GameObject Thing(string name, float x, float y, string tag = "Untagged", bool kinematic = false, bool trigger = false)
	{
		var go = Make(name, x, y, 0, tag);
		Body(go, kinematic);
		Box(go, trigger);
		return go;
	}

	/// <summary>
	/// The camera sits at z = -10 with the identity rotation, so it looks along +z toward the
	/// table. The MainCamera tag is what makes Camera.main find it.
	/// </summary>
	static Camera MainCamera() => Make("camera", 0, 0, -10, "MainCamera").AddComponent<Camera>();

	static Text Label(string name) => Make(name).AddComponent<Text>();

	static void Level()
	{
		Camera camera = MainCamera();

		// The table is on layer 8 and the vertical plane on layer 9. Raycasts with a layer mask
		// tell them apart.
		Box(Make("table", 0, 0, 0.7f, layer: 8)).size = new Vector3(20, 12, 0.2f);
		var cross = Make("cross", 0, 0, 0.6f);
		cross.AddComponent<CrossRotating>();
		var plane = Make("VerticalPlane", 0, 0, 0.6f, layer: 9);
		plane.AddComponent<MeshRenderer>();
		Box(plane).size = new Vector3(40, 40, 0.01f);
		var controls = Make("controls").AddComponent<Controls_Multitouch_new>();
		controls.cross = cross;
		controls.VerticalPlane = plane;
		// Eleven line renderers and eleven springs are made, one of each per index.
		controls.LinesToCross = Enumerable.Range(0, 11).Select(i => Make("line" + i).AddComponent<LineRenderer>()).ToArray();
		controls.Springs = Enumerable.Range(0, 11).Select(i => Make("spring" + i).AddComponent<ConfigurableJoint>()).ToArray();

		var heart = Thing("heart", -4, 2);
		heart.AddComponent<MeshRenderer>().material.SetColor("_EmissionColor", Color.red);
		var placer = heart.AddComponent<OrganAutoPlacer>();
		// The heart starts 4 units from its place. TouchRelease therefore only snaps it after a
		// drag brings it within 1.5 units.
		placer.Place = Make("heartPlace", -4, -2, 0.6f).transform;
		placer.Distance = 1.5f;
		var heartCopy = Make("heartCopy", -4, 4);
		heartCopy.AddComponent<MeshRenderer>();
		heartCopy.AddComponent<MaterialColorCopier>().Reference = heart;
		var liver = Thing("liver", -2, 2);
		liver.AddComponent<MeshRenderer>();
		Thing("history", 0, 2, "MedicalHistory");
		Thing("scalpel", 2, 2, "inst").AddComponent<InstrumentToTop>();

		var head = Thing("head", 4, 2, kinematic: true);
		var headBehaviour = head.AddComponent<HeadBehaviour>();
		headBehaviour.EyesOpen = new Texture { name = "EyesOpen" };
		headBehaviour.EyesClose = new Texture { name = "EyesClose" };
		head.AddComponent<MeshRenderer>();
		var mask = Thing("mask", 6, 2);

		var missionController = Make("missionController").AddComponent<MissionController>();
		// Mission i sits at index i - 1, and the odd-numbered missions require the mask.
		// MissionController.Awake picks mission[levelCurrent - 1], so levelCurrent must be from 1
		// to 10, set with pref before the load.
		missionController.mission = Enumerable.Range(1, 10).Select(i => {
			var mission = Make("mission" + i).AddComponent<gMission>();
			mission.MaskRequired = i % 2 == 1;
			mission.CorrectOrgans.Add(heart);
			mission.WrongOrgans.Add(liver);
			mission.AnaesteticTarget.Add(head);
			return mission.gameObject;
		}).ToArray();

		// The unit-sized trigger zone at y = 3.5 and the head at y = 2 are 1.5 apart, which is not
		// less than 1, so their boxes start apart.
		var maskZone = Make("maskZone", 4, 3.5f);
		var connection = maskZone.AddComponent<MaskConnection>();
		connection.mask = mask;
		connection.mc = missionController;
		connection.mr = maskZone.AddComponent<MeshRenderer>();
		connection.Head = head;
		Box(maskZone, true);

		var person = Thing("person", 0, -3, "person", true);
		// The person's box is 6 wide, so an item reaches it when the x distance is less than 3.5.
		// The items at x = ±6 start outside it.
		person.GetComponent<BoxCollider>().size = new Vector3(6, 1, 1);
		person.AddComponent<HealsAndBombs>();
		foreach (var (name, x, y, tag) in new[] { ("healthPack", -6, -3, "HealthPack"), ("healthMini", -6, -1, "HealthMini"), ("burgerBomb", 6, -3, "BurgerBomb") })
			Thing(name, x, y, tag, trigger: true).AddComponent<MeshRenderer>();

		var intestine = Make("intestine", -2, -1);
		Body(intestine, true);
		var colorization = intestine.AddComponent<IntestineColorization>();
		colorization.Rend = intestine.AddComponent<MeshRenderer>();
		colorization.TargetColor = Color.red;
		// Both rope bodies start kinematic.
		intestine.AddComponent<IntestineRopeKinematic>().IntRopeRB = new[] { Body(Make("rope0"), true), Body(Make("rope1"), true) };
		var skull = Make("skull", 2, -1);
		Body(skull, true);
		// hair0 starts kinematic and hair1 does not.
		skull.AddComponent<HairIsNotKinematicAnymore>().Hair_rb = new[] { Body(Make("hair0"), true), Body(Make("hair1")) };

		Make("saw").AddComponent<ElectricSawRotating>();
		Make("explosion").AddComponent<ExplosionSphereGrow>();
		Make("smoke").AddComponent<Destroyer>().life = 1;
		var grid = Make("grid");
		var colorizator = grid.AddComponent<GridColorizator>();
		colorizator.meshRenderer = grid.AddComponent<MeshRenderer>();
		colorizator.Transparent = Color.clear;

		foreach (var sound in new[] { "sndDeath", "ambient_hospital", "breath", "monster_near" })
			Make(sound).AddComponent<AudioSource>();
		var gm = Make("GameManager").AddComponent<GameManager>();
		gm.CurrentScene = 1;
		gm.cam = camera;
		gm.gameTimeText = Label("gameTimeText");
		gm.bloodLevelText = Label("bloodLevelText");
		gm.bloodLevelDeltaText = Label("bloodLevelDeltaText");
		gm.RecordText = Label("RecordText");
		gm.RewardMoneyText = Label("RewardMoneyText");
		gm.WinTimeText = Label("WinTimeText");
		// The win and lose panels and the stars start inactive; panelGame starts active.
		gm.panelWin = Make("panelWin", active: false);
		gm.panelLose = Make("panelLose", active: false);
		gm.panelGame = Make("panelGame");
		gm.WinStars = Enumerable.Range(1, 3).Select(i => Make("star" + i, active: false)).ToArray();
		// The six spawn points lie at y = -5, with x = -5, -3, -1, 1, 3 and 5.
		gm.SpawnPoints = Enumerable.Range(0, 6).Select(i => Make("spawn" + i, -5 + 2 * i, -5).transform).ToArray();
		// The templates are inactive. The stub's Instantiate copies activeSelf, so their clones
		// start inactive too.
		gm.ObjectsToSpawn = new[] { "clamp", "syringe" }.Select(name => {
			var item = Make(name, active: false);
			Body(item);
			return item;
		}).ToArray();
		gm.BloodSplat = Make("BloodSplat", 0, -100);
		// This is set only after the GameManager and all its fields exist.
		headBehaviour.gm = gm;
	}

	static void Brain()
	{
		MainCamera();
		var dragger = Make("dragger").AddComponent<DragRigidbodyBrainScene>();
		Make("headZone").AddComponent<HeadZone>().dragger = dragger;
		Thing("brainScalpel", 2, 0, "inst");
		// Both items are non-kinematic bodies on layer 0, which is what the brain scene's drag
		// picks.
		Thing("mashinka", -2, 0, "mashinka");
	}
}
