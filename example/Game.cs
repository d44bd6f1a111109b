// Plays Unity's part (see README).
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Steps a scene of stub objects once per console line, each line being both an input command and
/// one frame.
/// </summary>
public class Game
{
	GameObject bird;
	GameObject camera;
	Text timer;

	public Game()
	{
		// Both lists are static, so a rebuild after a restart would otherwise keep the old round's
		// objects and pending calls.
		GameObject.scene.Clear();
		MonoBehaviour.invoked.Clear();
		new GameObject("ground") { layer = 8 }.AddComponent<Collider2D>().size = new Vector2(100, 1);
		bird = new GameObject("bird");
		bird.transform.position.y = 1;
		bird.AddComponent<Collider2D>();
		bird.AddComponent<Rigidbody2D>();
		bird.AddComponent<SpriteRenderer>();
		var player = bird.AddComponent<PlayerController>();
		player.sprites = new[] { new Sprite(), new Sprite(), new Sprite(), new Sprite() };
		player.groundCheckPoint = bird.transform;
		player.groundCheckRadius = 0.6f;
		player.groundLayer = new LayerMask(1 << 8);
		player.GameOverText = new GameObject("GameOverText") { activeSelf = false };
		player.TimerText = new GameObject("TimerText");
		var countdown = player.TimerText.AddComponent<Timer>();
		countdown.timer = timer = player.TimerText.AddComponent<Text>();
		countdown.OhNo = new GameObject("OhNo") { activeSelf = false };
		camera = new GameObject("camera");
		typeof(CameraFollow).GetField("targetToFollow", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(camera.AddComponent<CameraFollow>(), bird.transform);
		camera.AddComponent<SceneSwitcher>();
		var coin = new GameObject("coin");
		coin.AddComponent<Collider2D>();
		coin.AddComponent<CoinScript>();
		foreach (var name in new[] { "left-right", "left-top", "top-right", "full" })
		{
			var item = new GameObject(name);
			item.AddComponent<Collider2D>();
			item.AddComponent<CollidableItem>().name = name;
		}
		GameObject.scene.ForEach(obj => obj.SendMessage("Start"));
	}

	public static void Main()
	{
		var game = new Game();
		string line;
		while (!Application.quit && (line = Console.ReadLine()) != null)
		{
			var bird = game.bird;
			Input.horizontal = line == "right" ? 1 : line == "left" ? -1 : 0;
			Input.jump = line == "jump";
			// Each line advances time by timeScale seconds: one at the default of 1, none while it
			// is 0.
			Time.time += Time.deltaTime = Time.timeScale;
			// A line naming a live object other than the bird counts as touching it, and both get
			// OnTriggerEnter2D with the other's collider.
			var touched = GameObject.scene.FirstOrDefault(obj => obj && obj != bird && obj.name == line)?.GetComponent<Collider2D>();
			if (touched)
			{
				bird.SendMessage("OnTriggerEnter2D", touched);
				touched.gameObject.SendMessage("OnTriggerEnter2D", bird.GetComponent<Collider2D>());
			}
			foreach (var obj in GameObject.scene.Where(obj => obj))
			{
				// The line is also sent as a method name, so RestartGame reaches any component
				// that has that method, even on an inactive object.
				obj.SendMessage(line);
				if (obj.activeSelf)
					obj.SendMessage("Update");
			}
			// ToArray copies the due calls because the loop removes from the list.
			foreach (var call in MonoBehaviour.invoked.Where(call => call.time <= Time.time).ToArray())
			{
				MonoBehaviour.invoked.Remove(call);
				call.gameObject.SendMessage(call.methodName);
			}
			var body = bird.GetComponent<Rigidbody2D>();
			ref var position = ref bird.transform.position;
			position.x += body.velocity.x * Time.deltaTime;
			// E.g. velocity.y 5 from y 1 gives y 6, then velocity 5 - 9.81 = -4.81; on the floor
			// at y 1 it is zeroed unless gravityScale is negative.
			position.y = Math.Max(1, position.y + body.velocity.y * Time.deltaTime);
			body.velocity.y = position.y > 1 || body.gravityScale < 0 ? body.velocity.y - 9.81f * body.gravityScale * Time.deltaTime : 0;
			// Clearing loaded makes a rebuild happen once per LoadScene; position is then
			// re-pointed at the current bird.
			if (SceneManager.loaded == "game")
				game = new Game();
			SceneManager.loaded = null;
			position = ref game.bird.transform.position;
			Console.WriteLine($"bird at {position.x}, {position.y}; camera at {game.camera.transform.position.y}; {game.timer.text}");
		}
	}
}
