/*
 * Each test uses Play's helpers to clear saved prefs and load the level scene at a chosen
 * level_number. It then advances simulated time with Host.Run or Host.Frame and acts through
 * Example commands or direct button clicks. Assertions check which named objects can be found,
 * label text, time scale, volume and saved prefs. For ads, a test calls AdReady, captures console
 * output around the steps that follow, and expects exactly one "interstitial shown".
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

// The level scene "gamepaly", played through the example's commands and buttons.
public class LevelTests
{
	/// <summary>
	/// GameObject.Find skips inactive objects, so this throws if the named label is hidden rather
	/// than returning empty text.
	/// </summary>
	private static string Text(string name) => GameObject.Find(name).GetComponent<Text>().text;

	[Fact]
	public void LevelSetupShowsTheLevelPoseAndPlan()
	{
		// level_number is zero-based here: 3 shows level4 and plan4, and 5 shows level6 and plan6.
		Open("gamepaly", 3);
		Assert.True(Shown("level4") && Shown("plan4") && !Shown("level1") && !Shown("gocount"));
		Transform player = GameObject.Find("player").transform;
		Near(new Vector3(-7465f, -3692f, -1725f), player.position);
		Assert.Equal(105f, player.eulerAngles.y, 2);
		// A second Open in one test works because Open calls Fresh again before loading.
		Open("gamepaly", 5);
		Assert.True(Shown("level6") && Shown("plan6") && Shown("gocount") && !Shown("boat") && !Shown("arrowing"));
	}

	[Fact]
	public void TimerRunsOutThenFailsWithOneInterstitial()
	{
		Open("gamepaly", 0);
		// The label reads minutes:seconds; 1.1 s in it shows 0:29, and 25.1 s in it shows 0:05.
		Assert.Equal("0:30", Text("countdownTextt"));
		Host.Run(1.1f);
		Assert.Equal("0:29", Text("countdownTextt"));
		Host.Run(24f);
		Assert.Equal("0:05", Text("countdownTextt"));
		Host.Run(5f);
		// About 30 s in, only the time-up notice shows; the fail panel follows within the next 5
		// s.
		Assert.True(Shown("timeup") && !Shown("AllLevels") && !Shown("failpanel"));
		AdReady();
		string output = Output(() => Host.Run(5f));
		Assert.True(Shown("failpanel"));
		Assert.Equal(1, Count(output, "interstitial shown"));
	}

	[Fact]
	public void PauseResumeRetryAndHome()
	{
		Open("gamepaly", 0);
		AdReady();
		string output = Output(() => Example.Command("tap pause"));
		// Pausing sets the time scale to 0.0001 rather than 0, yet 5 s of simulated time still
		// leaves the timer at 0:30.
		Assert.True(Shown("pausepanel") && AudioListener.volume == 0f && Time.timeScale == 0.0001f);
		Host.Run(5f);
		Assert.Equal("0:30", Text("countdownTextt"));
		Example.Command("tap resume");
		Assert.True(!Shown("pausepanel") && AudioListener.volume == 1f && Time.timeScale == 1f);
		AdReady();
		// Output from both pauses is joined, so one interstitial in total means the second pause
		// adds none.
		output += Output(() => Example.Command("tap pause"));
		Assert.Equal(1, Count(output, "interstitial shown"));
		// After retry destroys this object, Unity's == reports it as null, which shows the scene
		// was reloaded.
		GameObject before = GameObject.Find("time");
		Example.Command("tap retry");
		Host.Frame(0.02f);
		Assert.True(before == null && Shown("level1") && Time.timeScale == 1f);
		Example.Command("tap pause");
		// The home button is clicked directly, since it is reached from the pause panel.
		GameObject.Find("home").GetComponent<Button>().onClick.Invoke();
		Assert.True(Shown("loading"));
		Host.Frame(0.02f);
		Assert.Equal("ui", Scene);
	}

	[Fact]
	public void RaceCountdownStartsTheBoats()
	{
		Open("gamepaly", 2);
		Host.Frame(0.02f);
		// The race countdown label has a leading space before the digit.
		Assert.Equal(" 3", Text("countdownText"));
		Host.Run(2.1f);
		Assert.Equal(" 1", Text("countdownText"));
		Assert.True(!Shown("go") && !Shown("cars") && Shown("damiboat"));
		Host.Run(1f);
		// Around 3.1 s the placeholder boats are replaced by the real ones and the race timer
		// appears.
		Assert.True(Shown("go") && Shown("cars") && Shown("cars1") && Shown("cars2") && Shown("time_counter"));
		Assert.True(!Shown("damiboat") && !Shown("damiboat1") && !Shown("damiboat2") && !Shown("texfalse"));
	}

	[Fact]
	public void TargetsBurnCountAndCompleteTheLevel()
	{
		Open("gamepaly", 0);
		Example.Command("drive cube0");
		// Driving into a target lights fire on it and reveals the next target; fire goes out after
		// a second.
		Assert.True(Shown("fire") && Shown("cube1") && !Shown("cube0"));
		Assert.Equal("1/3", Text("countText"));
		Host.Run(1f);
		Assert.False(Shown("fire"));
		Example.Command("drive cube1");
		Example.Command("drive cube2");
		Assert.Equal("3/3", Text("countText"));
		// At 3/3 the end cubes and timer are removed, and the follow camera is disabled.
		Assert.True(Shown("congragulation") && !Shown("endcube") && !Shown("endcube1") && !Shown("endcube2") && !Shown("time"));
		Assert.False(GameObject.Find("RCCamr").GetComponent<RCC_Camera>().enabled);
		// Completing level index 0 saves 1, which unlocks the next level.
		Assert.Equal(1, PlayerPrefs.GetInt("level_number"));
		AdReady();
		// The complete panel appears between 3.9 s and 4.1 s after the last target.
		string output = Output(() => Host.Run(3.9f));
		Assert.False(Shown("Level_complet"));
		output += Output(() => Host.Run(0.2f));
		Assert.True(Shown("Level_complet") && Time.timeScale == 0.001f);
		Assert.Equal(1, Count(output, "interstitial shown"));
		Example.Command("tap next");
		Host.Frame(0.02f);
		Assert.True(Scene == "ui" && Shown("coloselection") && Time.timeScale == 1f);
		Example.Command("tap next");
		Assert.True(GameObject.Find("level2").GetComponent<Button>().interactable);
	}

	[Fact]
	public void LastLevelStaysTheLastWhenCompleted()
	{
		// Index 14 is the last level, whose targets run from cube65 to cube68; level_number stays
		// 14 after completion.
		Open("gamepaly", 14);
		for (int i = 65; i < 69; i++)
		{
			Example.Command("drive cube" + i);
		}
		Assert.True(Shown("congragulation"));
		Assert.Equal(14, PlayerPrefs.GetInt("level_number"));
	}

	[Fact]
	public void ArrowPointsAtTheCurrentTarget()
	{
		Open("gamepaly", 0);
		Transform arrow = GameObject.Find("arrowing").transform;
		Near((GameObject.Find("cube0").transform.position - arrow.position).normalized, arrow.rotation * Vector3.forward);
		Example.Command("drive cube0");
		// The arrow retargets on the next frame, not during the drive command.
		Host.Frame(0.02f);
		Near((GameObject.Find("cube1").transform.position - arrow.position).normalized, arrow.rotation * Vector3.forward);
	}

	[Fact]
	public void BoatReachingItsEndCubeLosesTheRace()
	{
		Open("gamepaly", 2);
		// On race level index 2 the rival reaches its end cube between 8 s and 9.5 s; the fail
		// panel follows within 2 s more.
		Host.Run(8f);
		Assert.False(Shown("youloss"));
		AdReady();
		string output = Output(() => Host.Run(1.5f));
		Assert.True(Shown("youloss") && !Shown("endcube") && !Shown("endcube1") && !Shown("endcube2") && !Shown("timering"));
		Assert.False(Shown("failpanel"));
		output += Output(() => Host.Run(2f));
		Assert.True(Shown("failpanel"));
		Assert.Equal(1, Count(output, "interstitial shown"));
	}

	[Fact]
	public void CrashShowsTheHitThenFailsWithOneInterstitial()
	{
		Open("gamepaly", 0);
		AdReady();
		// A rock crash shows the hit and removes the timer; the fail panel is still absent 2.9 s
		// later.
		string output = Output(() => Example.Command("drive rock"));
		Assert.True(Shown("hiting") && !Shown("time"));
		Host.Run(2.9f);
		Assert.False(Shown("failpanel"));
		Example.Command("drive cube0");
		// A second crash after taking a target still adds no interstitial.
		output += Output(() => Example.Command("drive rock"));
		output += Output(() => Host.Run(3.5f));
		Assert.True(Shown("failpanel"));
		Assert.Equal(1, Count(output, "interstitial shown"));
	}

	[Fact]
	public void CameraFollowsTheBoatFromBehindAndAbove()
	{
		Open("gamepaly", 0);
		Host.Run(8f);
		Transform player = GameObject.Find("player").transform;
		// After 8 s the camera sits 10 units behind the boat along its facing and 5 units up.
		Near(player.position - player.rotation * Vector3.forward * 10f + new Vector3(0f, 5f, 0f), GameObject.Find("RCCamr").transform.position);
	}

	[Fact]
	public void BoatWearsTheChosenColour()
	{
		// Rim is set between Fresh and Load, because Open would load the scene before the colour
		// could be chosen.
		Fresh();
		PlayerPrefs.SetInt("Rim", 2);
		Load("gamepaly");
		Assert.Equal("green", GameObject.Find("player").GetComponent<Renderer>().material.name);
	}
}
