/*
 * Checks that the first-run save fills only the missing preference keys: FullScore and M4 keep
 * their preset values, while the weapon and level keys are created with defaults, levels 1 and 11
 * starting unlocked.
 */
using UnityEngine;
using Xunit;

public class FirstRunTests : SceneTest
{
	[Fact]
	public void FirstSaveSeedsMissingKeysAndKeepsSetOnes()
	{
		PlayerPrefs.SetInt("FullScore", 700);
		PlayerPrefs.SetString("M4", "On");
		new GameObject("Save").AddComponent<FirstSave>();

		Engine.Frame();

		Assert.Equal(700, PlayerPrefs.GetInt("FullScore"));
		Assert.Equal("On", PlayerPrefs.GetString("M4"));
		Assert.Equal("On", PlayerPrefs.GetString("Deagle"));
		Assert.Equal("off", PlayerPrefs.GetString("G18"));
		Assert.True(PlayerPrefs.HasKey("Level 7"));
		Assert.True(PlayerPrefs.HasKey("Level 710"));
		Assert.Equal(0, PlayerPrefs.GetInt("Level 35"));
		Assert.Equal(1, PlayerPrefs.GetInt("Level 1"));
		Assert.Equal(1, PlayerPrefs.GetInt("Level 11"));
	}
}
