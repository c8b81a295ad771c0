// Stand-in for the engine's part: builds what each scene holds in code, runs the frames, clicks the buttons
// and holds the keys given as the one argument.
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityStandardAssets.CrossPlatformInput;

public static class example
{
	/// <summary>
	/// Takes the keys as one argument, one letter per 10 frames, so "Rl" holds R for frames 0–9 and
	/// l for 10–19, and after the last letter '.' releases everything. The loop has no frame limit;
	/// it stops only once a frame leaves GameOver active.
	/// </summary>
	public static void Main(string[] args)
	{
		scenes();
		SceneManager.LoadScene("MainMenu");
		SceneManager.Frame();
		Console.WriteLine("menu: " + text<mainmenus>());
		find<button>().playscene();
		string keys = args.Length > 0 ? args[0] : "";
		char held = '.';
		for (int frame = 0; SceneManager.active != "GameOver"; frame++)
		{
			char next = frame / 10 < keys.Length ? keys[frame / 10] : '.';
			if (next != held)
			{
				// The old letter is released before the new one is pressed, so the two keys are
				// never held together. A '.' matches no letter in hold and changes nothing.
				hold(held, false);
				hold(held = next, true);
			}
			SceneManager.Frame();
			if (frame % 50 == 0 && SceneManager.active == "Scene1") Console.WriteLine("distance: " + text<gamescore>());
		}
		// GameOver was loaded at the end of the last loop frame, but its scripts only start and
		// fill in their text in this frame.
		SceneManager.Frame();
		Console.WriteLine("GameOver: " + text<gameovrscore>());
		find<Gameovrtomain>().gotomain();
		SceneManager.Frame();
		Console.WriteLine("menu: " + text<mainmenus>());
	}

	public static void scenes()
	{
		// Each builder runs in SceneManager.Load after the previous scene's objects are cleared.
		// Calling scenes again replaces the builders.
		SceneManager.scenes["MainMenu"] = () =>
		{
			make<mainmenus>(0, 0, 0).AddComponent<Text>();
			make<button>(0, 0, 0);
			make<adloader>(0, 0, 0);
		};
		SceneManager.scenes["Scene1"] = () =>
		{
			// The ball is the only body with both a Rigidbody and a Collider, so only it can enter
			// other boxes and send collision messages.
			make<Rigidbody>(0, 0, 0).AddComponent<Collider>().gameObject.AddComponent<ballmovement>();
			// The camera has no Collider, so the stub's overlap check never finds anything for it.
			make<Rigidbody>(0, -20, -10).AddComponent<cameramovement>();
			make<gamescore>(0, 0, 0).AddComponent<Text>();
			// base1 points at the floor's own object.
			var floor = make<basespawn>(-8.5f, -30, 25);
			floor.GetComponent<basespawn>().base1 = floor;
			var trigger = floor.AddComponent<Collider>();
			(trigger.size, trigger.isTrigger) = (new Vector3(100, 1, 100), true);
			// The virus has no Rigidbody, so it gets messages only when the ball moves into its
			// unit box.
			var virus = make<Collider>(0, -60, 0);
			virus.tag = "Enemy";
			virus.AddComponent<Virusmovement>();
		};
		SceneManager.scenes["GameOver"] = () =>
		{
			make<gameovrscore>(0, 0, 0).AddComponent<Text>();
			make<Gameovrtomain>(0, 0, 0);
		};
	}

	/// <summary>
	/// The GameObject constructor adds the object to SceneManager.objects, so build order decides
	/// which object find and text return first.
	/// </summary>
	static GameObject make<T>(float x, float y, float z) where T : Component, new()
	{
		var made = new GameObject();
		made.transform.position = new Vector3(x, y, z);
		made.AddComponent<T>();
		return made;
	}

	// R / L hold the arrow keys, r / l the on-screen Right / Left buttons.
	public static void hold(char letter, bool pressed)
	{
		// Upper-case letters press arrow keys and lower-case letters press named buttons; any
		// other character does nothing.
		if (letter is 'R' or 'L') Input.Set(letter == 'R' ? KeyCode.RightArrow : KeyCode.LeftArrow, pressed);
		else if (letter is 'r' or 'l') (pressed ? (Action<string>)CrossPlatformInputManager.SetButtonDown : CrossPlatformInputManager.SetButtonUp)(letter == 'r' ? "Right" : "Left");
	}

	/// <summary>
	/// First throws when no object in the scene has a T.
	/// </summary>
	public static T find<T>() => SceneManager.objects.Select(o => o.GetComponent<T>()).First(c => c != null);

	/// <summary>
	/// This throws when no object has a T, and also when the first object that has one lacks a
	/// Text.
	/// </summary>
	public static string text<T>() => SceneManager.objects.First(o => o.GetComponent<T>() != null).GetComponent<Text>().text;
}
