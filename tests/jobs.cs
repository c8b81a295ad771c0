/*
 * Tests that drive the scenes through the example's helpers and SceneManager.Frame instead of a
 * running engine. Each test calls open, which re-registers the scene builders and loads one scene,
 * so every test starts from freshly built objects. PlayerPrefs, Input and ballmovement.pos are
 * static and outlive a scene load, so a test resets or sets whatever it reads, and one that
 * presses a key releases it again.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// One class, so that xunit runs these one at a time over the stand-ins' static state.
public class jobs
{
	/// <summary>
	/// After the one Frame the scene is built, and its scripts have had Start and one Update.
	/// </summary>
	static void open(string scene)
	{
		example.scenes();
		SceneManager.LoadScene(scene);
		SceneManager.Frame();
	}

	static void frames(int count)
	{
		for (int i = 0; i < count; i++) SceneManager.Frame();
	}

	[Fact]
	public void the_menu_shows_the_best_score()
	{
		// With the store emptied, the missing HighScore key reads as 0.
		PlayerPrefs.DeleteAll();
		open("MainMenu");
		Assert.Equal("0", example.text<mainmenus>());
		PlayerPrefs.SetInt("HighScore", 42);
		// Reloading builds new menu objects, which are started again after 42 has been stored.
		open("MainMenu");
		Assert.Equal("42", example.text<mainmenus>());
	}

	[Fact]
	public void play_then_game_over_then_back_to_the_menu()
	{
		open("MainMenu");
		example.find<button>().playscene();
		SceneManager.Frame();
		Assert.Equal("Scene1", SceneManager.active);
		// 300 frames is more than the 250 that only_an_enemy_ends_the_round needs to reach the
		// virus and GameOver.
		frames(300);
		// pos is static, so it still holds the ball's distance after the ball's scene is gone.
		Assert.Equal(ballmovement.pos.ToString(), example.text<gameovrscore>());
		example.find<Gameovrtomain>().gotomain();
		SceneManager.Frame();
		Assert.Equal("MainMenu", SceneManager.active);
	}

	[Fact]
	public void the_ball_falls_faster_every_200_units()
	{
		open("Scene1");
		var ball = example.find<ballmovement>();
		// The fall speed steps by 3 at each 200 units of depth: y 0 gives -15, -200 and -399 give
		// -18, and -400 gives -21.
		foreach (var (y, speed) in new[] { (0, -15), (-200, -18), (-399, -18), (-400, -21) })
		{
			// The camera moves with the ball, because a camera left far above it ends the round.
			ball.transform.position = example.find<cameramovement>().transform.position = new Vector3(0, y, 0);
			SceneManager.Frame();
			Assert.Equal(speed, ball.GetComponent<Rigidbody>().velocity.y);
		}
	}

	[Fact]
	public void the_keys_steer_the_ball()
	{
		open("Scene1");
		var ball = example.find<ballmovement>().transform;
		// Presses or releases one key, runs three frames and returns how far the ball moved along
		// x.
		float moved(char letter, bool pressed)
		{
			float x = ball.position.x;
			example.hold(letter, pressed);
			frames(3);
			return ball.position.x - x;
		}
		Assert.True(moved('R', true) > 0);
		moved('R', false);
		Assert.True(moved('l', true) < 0);
		Assert.True(moved('R', true) > 0);
		// Releasing R while l is still held turns the ball back to the left.
		Assert.True(moved('R', false) < 0);
		// Input is static, so the held l would otherwise leak into later tests.
		example.hold('l', false);
	}

	[Fact]
	public void the_score_shows_the_distance_and_keeps_the_best()
	{
		PlayerPrefs.SetInt("HighScore", 100);
		open("Scene1");
		var ball = example.find<ballmovement>().transform;
		ball.position = new Vector3(0, -40.7f, 0);
		SceneManager.Frame();
		// A depth of 40.7 shows as 40. It stays below the stored 100, so the best score is kept.
		Assert.Equal("40", example.text<gamescore>());
		Assert.Equal(100, PlayerPrefs.GetInt("HighScore"));
		ball.position = new Vector3(0, -105, 0);
		SceneManager.Frame();
		Assert.Equal(105, PlayerPrefs.GetInt("HighScore"));
	}

	[Fact]
	public void only_an_enemy_ends_the_round()
	{
		open("Scene1");
		// The stub gives no collision response, so the ball falls through the retagged virus and
		// the round goes on.
		example.find<Virusmovement>().gameObject.tag = "Wall";
		frames(250);
		Assert.Equal("Scene1", SceneManager.active);
		open("Scene1");
		frames(250);
		Assert.Equal("GameOver", SceneManager.active);
		// The virus sits at y -60 with a unit box, so the ball meets it when its distance is
		// within about a unit of 60.
		Assert.InRange(ballmovement.pos, 55, 60);
	}

	[Fact]
	public void the_camera_follows_and_loses_the_ball()
	{
		open("Scene1");
		var camera = example.find<cameramovement>();
		example.find<ballmovement>().transform.position = camera.transform.position = new Vector3(0, -200, 0);
		frames(2);
		Assert.Equal(-12, camera.GetComponent<Rigidbody>().velocity.y);
		Assert.Equal("Scene1", SceneManager.active);
		// Thirty units above the ball, the camera has lost it, and the scene switches at the end
		// of the frame.
		camera.transform.position = new Vector3(0, -170, 0);
		SceneManager.Frame();
		Assert.Equal("GameOver", SceneManager.active);
	}

	[Fact]
	public void each_base_spawns_the_next()
	{
		open("Scene1");
		frames(100);
		// objects[^1] is the newest object: the spawned base 65 below the first one, at -30.
		Assert.Equal(new Vector3(-8.5f, -95, 25), SceneManager.objects[^1].transform.position);
		example.find<ballmovement>().transform.position = example.find<cameramovement>().transform.position = new Vector3(0, -94, 0);
		frames(2);
		// Putting the ball inside the -95 base's trigger spawns the next base, another 65 lower.
		Assert.Equal(-160, SceneManager.objects[^1].transform.position.y);
	}

	[Fact]
	public void a_virus_turns_back_at_the_edge()
	{
		open("Scene1");
		var virus = example.find<Virusmovement>().transform;
		virus.position = new Vector3(0.83f, -60, 0);
		frames(3);
		Assert.True(virus.position.x < 0.83f);
	}

	[Fact]
	public void the_menu_shows_a_banner_ad()
	{
		var output = new System.IO.StringWriter();
		// The stub BannerView writes to the console, so the output is captured to check the
		// banner.
		System.Console.SetOut(output);
		open("MainMenu");
		var ads = example.find<adloader>();
		Assert.Equal(ads.appID, MobileAds.appId);
		Assert.Contains($"Banner ad {ads.bannerID} at the Bottom", output.ToString());
		open("MainMenu");
		// Reloading the menu destroys the banner that the previous menu created.
		Assert.Contains("Destroying", output.ToString());
	}
}
