using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// One class, so that xunit runs these one at a time over the stand-ins' static state.
public class jobs
{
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
	public void an_enemy_ends_the_round()
	{
		open("Scene1");
		frames(300);
		Assert.Equal("GameOver", SceneManager.active);
		Assert.InRange(ballmovement.pos, 55, 60);
	}
}
