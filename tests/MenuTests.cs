/*
 * Fresh starts a run on the loading scene, and the tests check that it switches to the menu. Menu
 * tests then open "ui", move between panels with tap commands and check level unlocking, the saved
 * boat colour, the sound toggle and the printed links. Ad and link checks work by capturing
 * console output.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

// The "loading" and "ui" scenes, played through the example's commands and buttons.
public class MenuTests
{
	[Fact]
	public void SplashOpensTheMenuAfterFourSeconds()
	{
		Fresh();
		Host.Run(3.9f);
		// The splash switches to the menu between 3.9 s and 4.1 s.
		Assert.Equal("loading", Scene);
		Host.Run(0.2f);
		Assert.Equal("ui", Scene);
	}

	[Fact]
	public void MenuButtonsMoveBetweenPanels()
	{
		Open("ui");
		Example.Command("tap play");
		Assert.True(Shown("coloselection") && !Shown("mainpanel"));
		Example.Command("tap next");
		Assert.True(Shown("levelselection") && !Shown("coloselection"));
		Example.Command("tap backtomain");
		Assert.True(Shown("mainpanel") && !Shown("levelselection"));
		Example.Command("tap play");
		Example.Command("tap backmain");
		Assert.True(Shown("mainpanel") && !Shown("coloselection"));
		// With the static flag set, the menu opens straight on colour selection; Fresh clears the
		// flag for later tests.
		levelcomplete.isnextclick = true;
		Load("ui");
		Assert.True(Shown("coloselection") && !Shown("mainpanel"));
	}

	[Fact]
	public void LevelButtonsUnlockUpToTheHighestAndOpenTheLevel()
	{
		// A saved level_number of 2 unlocks buttons level1 to level3 and colours level3 green,
		// while level4 only prints a locked message.
		Open("ui", 2);
		Example.Command("tap play");
		Example.Command("tap next");
		Assert.True(GameObject.Find("level3").GetComponent<Button>().interactable);
		Assert.Equal(Color.green, GameObject.Find("level3").GetComponent<Image>().color);
		Assert.Contains("level4 is locked", Output(() => Example.Command("tap level4")));
		Assert.Equal("ui", Scene);
		AdReady();
		// Clicking level2 shows an interstitial, saves 1 as the zero-based level, sets levelCount
		// to 2 and shows loading with sound, and the level scene loads on the next frame.
		string output = Output(() => GameObject.Find("level2").GetComponent<Button>().onClick.Invoke());
		Assert.Equal(1, Count(output, "interstitial shown"));
		Assert.Equal(1, PlayerPrefs.GetInt("level_number"));
		Assert.True(Shown("loading") && GameObject.Find("uiscript").GetComponent<AudioSource>().isPlaying);
		Host.Frame(0.02f);
		Assert.Equal("gamepaly", Scene);
		Assert.Equal(2, PlayerPrefs.GetInt("levelCount"));
	}

	[Fact]
	public void LinksOpenTheirAddresses()
	{
		Open("ui");
		// Each link tap prints an "open" line with its target address.
		Assert.Contains("open https://studio.example/", Output(() => Example.Command("tap privcy")));
		Assert.Contains("open https://play.google.com/store/apps/details?id=", Output(() => Example.Command("tap rate")));
	}

	[Fact]
	public void BoatColourIsSavedAndWornOnTheNextVisit()
	{
		Open("ui");
		Example.Command("tap play");
		// The chosen colour is saved as Rim, so it is still worn after the scene reloads.
		Example.Command("tap color3");
		Assert.Equal(3, PlayerPrefs.GetInt("Rim"));
		Assert.Equal("yellow", GameObject.Find("boat").GetComponent<Renderer>().material.name);
		Load("ui");
		Example.Command("tap play");
		Assert.Equal("yellow", GameObject.Find("boat").GetComponent<Renderer>().material.name);
	}

	[Fact]
	public void SoundButtonPausesAndResumesAllSound()
	{
		Open("ui");
		// The first tap pauses all audio and swaps the icon; a second tap undoes both.
		Example.Command("tap sound");
		Assert.True(AudioListener.pause && Shown("soundon") && !Shown("soundoff"));
		Example.Command("tap sound");
		Assert.True(!AudioListener.pause && !Shown("soundon") && Shown("soundoff"));
	}
}
