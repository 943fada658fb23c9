// The example host: plays the engine for the scripts in src/, one 0.1 s frame per line of input.
using System;
using System.IO;
using System.Linq;
using UnityEngine;

public class Program : MonoBehaviour
{
	static void Main() => Run(Console.In);

	public static void Run(TextReader input)
	{
		// Run starts from an empty scene, zero time and no held keys, so repeated runs, as in the
		// tests, don't see earlier objects or input.
		GameObject.scene.Clear();
		Time.time = 0;
		Time.deltaTime = 0.1f;
		Input.held.Clear();
		var player = Make("Player");
		player.tag = "Player";
		var body = player.AddComponent<Collider2D>();
		player.AddComponent<ForceMovement>();
		var prefab = Make("Magic");
		// Taken out of the scene so frames neither update nor print it; it is kept only as the
		// object behind shoot.magic.
		GameObject.scene.Remove(prefab);
		prefab.AddComponent<ConstantForce2D>();
		var shoot = player.AddComponent<ShootMagic>();
		shoot.AttackRate = 2;
		shoot.magic = prefab.AddComponent<Magic>();
		player.AddComponent<SwordAtack>().AttackRate = 2;
		// Mask 1 << 8 is 256, so raycasts only hit layer-8 objects with a Collider2D: the spore at
		// x = 4, not the one at -8.
		player.AddComponent<Weapon>().whatToHit = new LayerMask { value = 1 << 8 };
		Make("FirePoint", 0.5f).transform.parent = player.transform;
		Make("EndPoint", 1.5f).transform.parent = player.transform;
		var spore = Make("Spore", 4);
		spore.layer = 8;
		spore.AddComponent<Collider2D>();
		spore.AddComponent<Spore>();
		Make("Spore", -8).AddComponent<Spore>();
		Make("Trap").AddComponent<Traps>();
		Make("Goal").AddComponent<WinTrigger>();
		var menu = Make("Menu").AddComponent<mapSelector>();
		menu.level1 = Level(-4);
		menu.level2 = Level(0);
		menu.level3 = Level(4);
		menu.cursor = Make("Cursor").transform;
		var host = Make("Host").AddComponent<Program>();
		var center = NotificationCenter.DefaultCenter();
		center.AddObserver(host, "PlayerIsDead");
		center.AddObserver(host, "WinLevel");
		SendAll("Awake");
		SendAll("Start");
		for (string line; (line = input.ReadLine()) != null;)
		{
			var words = line.Split();
			// Time advances before the frame's work, so the first input line prints as 0.1s.
			Time.time += Time.deltaTime;
			// Keeping last frame's set lets GetButtonDown fire only on the first of consecutive
			// lines that hold a word.
			Input.heldBefore = Input.held;
			Input.held = new(words);
			Input.horizontal = words.Contains("Left") ? -1 : words.Contains("Right") ? 1 : 0;
			SendAll("Update");
			// A word naming an object simulates the player touching it; Find takes the first name
			// match, so the word Spore reaches only the spore at x = 4.
			foreach (var word in words)
				GameObject.scene.Find(g => g.name == word)?.SendMessage("OnTriggerEnter2D", body);
			Console.WriteLine($"{Time.time:0.0}s" + string.Concat(GameObject.scene.Where(g => g.name is "Spore" or "Cursor" or "Magic")
				.Select(g => $" {g.name} {g.transform.position}" + (g.GetComponent<ConstantForce2D>() is { } f ? $" force {f.force}" : ""))));
		}
	}

	static GameObject Make(string name, float x = 0)
	{
		var g = new GameObject(name);
		g.transform.position = new Vector2(x, 0);
		return g;
	}

	static RectTransform Level(float x) => new RectTransform { position = new Vector2(x, 0) };

	static void SendAll(string methodName)
	{
		foreach (var g in GameObject.scene.ToArray())
			g.SendMessage(methodName);
	}

	void PlayerIsDead(Component sender) => Console.WriteLine("PlayerIsDead from " + sender.name);
	void WinLevel(Component sender) => Console.WriteLine("WinLevel from " + sender.name);
}
