using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.Utility;
using Xunit;
using static Play;

// The standard-asset utilities and spinners, on objects made with the stand-in.
public class EngineTests
{
	private static void Empty()
	{
		Host.AddScene("empty", () => { });
		SceneManager.LoadScene("empty");
		Host.Frame(0f);
	}

	[Fact]
	public void ChaseCameraSettlesBehindAndAboveAndSwingsRound()
	{
		Empty();
		GameObject target = new GameObject("target");
		GameObject camera = new GameObject("camera");
		camera.transform.position = new Vector3(30f, 20f, 30f);
		SmoothFollow follow = camera.AddComponent<SmoothFollow>();
		Example.Set(follow, "target", target.transform);
		Example.Set(follow, "rotationDamping", 3f);
		Example.Set(follow, "heightDamping", 2f);
		Host.Run(8f);
		Near(new Vector3(0f, 5f, -10f), camera.transform.position);
		Near(new Vector3(0f, -5f, 10f).normalized, camera.transform.rotation * Vector3.forward);
		target.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
		Host.Run(8f);
		Near(new Vector3(-10f, 5f, 0f), camera.transform.position);
	}

	[Fact]
	public void SpinnersTurnAboutTheirAxes()
	{
		Empty();
		Transform ring = new GameObject("ring").AddComponent<circleing>().transform;
		Transform cube = new GameObject("cube").AddComponent<move>().transform;
		Host.Frame(0f);
		Host.Run(0.5f);
		Near(new Vector3(0f, 0f, 250f), ring.eulerAngles, 0.1f);
		Near(new Vector3(0f, 50f, 0f), cube.eulerAngles, 0.1f);
	}

	[Fact]
	public void TimedActionsHappenAfterTheirDelaysAndNotBefore()
	{
		int builds = 0;
		GameObject hidden = null, shown = null, doomed = null;
		TimedObjectActivator.Entry Entry(GameObject target, TimedObjectActivator.Action action, float delay) =>
			new TimedObjectActivator.Entry { target = target, action = action, delay = delay };
		Host.AddScene("timed", () =>
		{
			builds++;
			hidden = new GameObject("hidden");
			hidden.SetActive(false);
			shown = new GameObject("shown");
			doomed = new GameObject("doomed");
			new GameObject("timer").AddComponent<TimedObjectActivator>().entries.entries = new[]
			{
				Entry(hidden, TimedObjectActivator.Action.Activate, 1f),
				Entry(shown, TimedObjectActivator.Action.Deactivate, 1f),
				Entry(doomed, TimedObjectActivator.Action.Destroy, 1f),
				Entry(null, TimedObjectActivator.Action.ReloadLevel, 2f),
			};
		});
		SceneManager.LoadScene("timed");
		Host.Frame(0f);
		Host.Run(0.9f);
		Assert.False(hidden.activeSelf);
		Assert.True(shown.activeSelf);
		Assert.True(doomed);
		Host.Run(0.2f);
		Assert.True(hidden.activeSelf);
		Assert.False(shown.activeSelf);
		Assert.False(doomed);
		Assert.Equal(1, builds);
		Host.Run(1f);
		Assert.Equal(2, builds);
	}

	[Fact]
	public void TimedSelfDestructKeepsChildrenOnlyWhenDetaching()
	{
		Empty();
		GameObject keeper = new GameObject("keeper"), loser = new GameObject("loser");
		GameObject kept = new GameObject("kept"), lost = new GameObject("lost");
		kept.transform.parent = keeper.transform;
		lost.transform.parent = loser.transform;
		Example.Set(keeper.AddComponent<TimedObjectDestructor>(), "m_DetachChildren", true);
		loser.AddComponent<TimedObjectDestructor>();
		Host.Frame(0f);
		Host.Run(0.9f);
		Assert.True(keeper && loser);
		Host.Run(0.2f);
		Assert.False(keeper || loser || lost);
		Assert.True(kept && kept.transform.parent == null);
	}
}
