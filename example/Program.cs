// The console host: it plays the Unity player's part on the stand-in in stubs/. It makes each scene
// by build index, with only the objects that the scripts name or need, runs the frames, and turns
// the commands typed on standard input into clicks, keys and contacts.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

Host.Start ();
string line;
while ((line = Console.ReadLine ()) != null) {
	try {
		Host.Command (line);
	} catch (FormatException) {
		Console.WriteLine ("not a number in: " + line);
	}
}

public static class Host
{
	public static void Start ()
	{
		// The screen is fixed at 1920 x 1080. Layouts built from Screen.width and Screen.height
		// take their numbers from here: Spinner's rect at 45% across and down starts at (864,
		// 486).
		Screen.width = 1920;
		Screen.height = 1080;
		for (int i = 0; i <= 5; i++) {
			// index gets a fresh copy for each lambda. A C# for loop has one shared i, so
			// capturing i itself would make every builder see 6 once the loop ends.
			int index = i;
			// There are six builders, for indices 0 to 5. Player.Load on any other index fails in
			// the dictionary lookup.
			Player.scenes [index] = () => Scene (index);
		}
		// Load clears the objects and runs the builder at once. The scripts' Start waits for the
		// first Frame.
		Player.Load (0);
	}

	// 0 title, 1 level select, 2 to 5 levels 1 to 4.
	static void Scene (int index)
	{
		if (index == 0) {
			GameObject menu = new GameObject ("Menu");
			Add<LiveMenu> (menu);
			Add<StartappBannerShow> (menu);
			Add<Spinner> (new GameObject ("Spinner"));
			Add<RotateHummer> (new GameObject ("Hummer"));
		} else if (index == 1) {
			GameObject menu = new GameObject ("Menu");
			Add<MainMenu> (menu);
			// MainMenu's audio property returns the first AudioSource on its own object, so the
			// source must sit on "Menu"; without one, audio is null.
			menu.AddComponent<AudioSource> ();
			Add<call_startapp_banner> (menu);
			Add<Spinner> (new GameObject ("Spinner"));
			Add<StagMove> (new GameObject ("STAG3"));
		} else {
			// Every level gets a Hummer, a Pause object, a Plane1 and a marker named from index -
			// 1: index 3 makes "L2". The hit and trigger commands reach these by name.
			GameObject hummer = new GameObject ("Hummer");
			Add<PauseGame> (new GameObject ("Pause"));
			// Plane1 and the L marker carry no scripts. They exist so that GameObject.Find can
			// reach them as the other side of a contact.
			new GameObject ("Plane1");
			new GameObject ("L" + (index - 1));
			if (index == 2) {
				Add<levelcomp1> (hummer);
				Add<Endpoint01> (hummer);
				Add<Gameover> (hummer);
				// The stag script is linked to the moving STAG object and to the Hummer after Add.
				// Add only fills null Texture, AudioClip and GUISkin fields, so these GameObject
				// fields are left for this code to set.
				stag1 stag = Add<stag1> (new GameObject ("stag1"));
				stag.animal = Stag ("STAG1", 20);
				stag.player = hummer;
			} else if (index == 3) {
				Add<levelcomp> (hummer);
				Add<Endpoint02> (hummer);
				stag2 stag = Add<stag2> (new GameObject ("stag2"));
				stag.animal = Stag ("STAG2", 20);
				stag.player = hummer;
			} else if (index == 4) {
				Add<levelcomp3> (hummer);
				Add<Endpoint03> (hummer);
				stag3 stag = Add<stag3> (new GameObject ("stag3"));
				stag.animal = Stag ("STAG3", 20);
				stag.player = hummer;
			} else {
				Add<levelcomp4> (hummer);
				Add<Endpoint04> (hummer);
				stag4 first = Add<stag4> (new GameObject ("stag4"));
				first.animal = Stag ("STAG4", 20);
				first.player = hummer;
				stag5 second = Add<stag5> (new GameObject ("stag5"));
				// Index 5 holds two stags, the second 40 units out along z.
				second.animal = Stag ("STAG5", 40);
				second.player = hummer;
			}
		}
		// This is printed on every load, a reload of the same index included.
		Console.WriteLine ("loaded level " + index);
	}

	static GameObject Stag (string name, float z)
	{
		GameObject stag = new GameObject (name);
		Add<StagMove> (stag);
		// The stag stands at z units along forward from the origin, where the Hummer begins.
		// StagMove carries it on from here only once ismoving is set.
		stag.transform.position = new Vector3 (0, 0, z);
		return stag;
	}

	// As the inspector hands in assets: each Texture, GUISkin and AudioClip field left empty gets
	// blank art named after the field, and a skin holds 15 custom styles.
	static T Add<T> (GameObject gameObject) where T : MonoBehaviour, new ()
	{
		T script = gameObject.AddComponent<T> ();
		// AddComponent runs the field initialisers first, so fields with defaults keep them.
		// GetFields sees public fields only, so a private texture field stays null.
		foreach (var field in typeof (T).GetFields ().Where (f => f.GetValue (script) == null)) {
			// The field type must match exactly. A GUISkin field named skin gets styles "skin[0]"
			// to "skin[14]", and GUI.Button lists those names.
			if (field.FieldType == typeof (Texture))
				field.SetValue (script, new Texture { name = field.Name });
			else if (field.FieldType == typeof (AudioClip))
				field.SetValue (script, new AudioClip { name = field.Name });
			else if (field.FieldType == typeof (GUISkin))
				field.SetValue (script, new GUISkin { name = field.Name, customStyles = Enumerable.Range (0, 15).Select (i => new GUIStyle { name = field.Name + "[" + i + "]" }).ToArray () });
		}
		return script;
	}

	public static void Command (string line)
	{
		// Removing empty entries lets runs of spaces separate words. Tabs do not.
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		// A known first word with the wrong word count falls through to "unknown command". "frame
		// 0" runs no frame.
		if (words [0] == "frame" && words.Length <= 2) {
			int count = words.Length == 2 ? int.Parse (words [1]) : 1;
			for (int i = 0; i < count; i++)
				Player.Frame ();
		} else if (words [0] == "click" && words.Length == 3) {
			// The click lives for one frame. GUI.Button clears it on the first hit, and it is
			// cleared afterwards anyway, so a click that lands on no button is not carried into
			// the next frame.
			Player.click = (Number (words [1]), Number (words [2]));
			Player.Frame ();
			Player.click = null;
		} else if (words [0] == "key" && words.Length == 2) {
			// Enum.TryParse here is case-sensitive, so "escape" is refused.
			if (!Enum.TryParse (words [1], out KeyCode key)) {
				Console.WriteLine ("no key named " + words [1]);
				return;
			}
			Player.keys.Add (key);
			Player.Frame ();
			Player.keys.Clear ();
		} else if ((words [0] == "hit" || words [0] == "trigger") && words.Length == 3) {
			// Both names are looked up before the check, so two unknown names print two messages.
			GameObject a = Find (words [1]), b = Find (words [2]);
			if (a == null || b == null)
				return;
			// Only a's scripts get the message, carrying b as the other side. The frame that
			// follows lets OnGUI draw whatever the handler opened, and any LoadLevel it asked for
			// takes effect at that frame's end.
			if (words [0] == "hit")
				a.SendMessage ("OnCollisionEnter", new Collision { gameObject = b }, SendMessageOptions.DontRequireReceiver);
			else
				a.SendMessage ("OnTriggerEnter", new Collider { gameObject = b }, SendMessageOptions.DontRequireReceiver);
			Player.Frame ();
		} else if (words [0] == "move" && words.Length == 5) {
			// move runs no frame. Scripts first see the new position on the next one.
			GameObject a = Find (words [1]);
			if (a != null)
				a.transform.position = new Vector3 (Number (words [2]), Number (words [3]), Number (words [4]));
		} else if (words [0] == "where" && words.Length == 2) {
			GameObject a = Find (words [1]);
			if (a != null)
				Console.WriteLine (a.name + " at " + a.transform.position + ", angles " + a.transform.eulerAngles);
		} else if (words [0] == "gui" && words.Length == 1) {
			// GUI.drawn is cleared as each frame begins, so it holds the last frame's draws. The
			// invariant format prints 0.5 with a dot.
			Console.WriteLine ("level " + Application.loadedLevel + ", timeScale " + Time.timeScale.ToString (CultureInfo.InvariantCulture) + "; the last frame drew:");
			foreach (string drawn in GUI.drawn)
				Console.WriteLine ("  " + drawn);
		} else {
			Console.WriteLine ("unknown command: " + line);
		}
	}

	static GameObject Find (string name)
	{
		GameObject found = GameObject.Find (name);
		if (found == null)
			Console.WriteLine ("no object named " + name);
		return found;
	}

	/// <summary>
	/// With the invariant culture, "1.5" parses the same on any machine, while a word like "abc"
	/// throws the FormatException that the read loop catches.
	/// </summary>
	static float Number (string word)
	{
		return float.Parse (word, CultureInfo.InvariantCulture);
	}
}
