/*
 * Runs the level countdown: Start picks a time limit from the saved level number and starts
 * LoseTime, which subtracts one every scaled second, and Update redraws the clock and, at zero,
 * stops the countdown, shows the time-up display and starts Load. Load opens the fail panel after
 * two seconds, while resume, Puse, retry and home are button handlers. Load and Puse share the ads
 * flag, so only the first of them to run shows or requests an interstitial.
 */
using admob;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Timerscripting : MonoBehaviour
{
	public GameObject AllLevels;

	public AudioSource click;

	public GameObject pausepanel;

	public bool paused;

	public GameObject timeup;

	public GameObject loading;

	public Text countdownTextt;

	public static bool timerstart;

	/// <summary>
	/// Default limit in seconds, kept for any saved level number outside 0 to 14.
	/// </summary>
	public int timeLeft = 90;

	public GameObject failpanel;

	private bool levfail;

	private bool ads;

	private void Start()
	{
		base.StartCoroutine("LoseTime");
		Time.timeScale = 1f;
		AudioListener.volume = 1f;
		this.paused = false;
		// Each saved level number from 0 to 14 maps to its own limit in seconds; for example,
		// level 8 gets 110.
		if (PlayerPrefs.GetInt("level_number") == 0)
		{
			this.timeLeft = 30;
		}
		else if (PlayerPrefs.GetInt("level_number") == 1)
		{
			this.timeLeft = 45;
		}
		else if (PlayerPrefs.GetInt("level_number") == 2)
		{
			this.timeLeft = 30;
		}
		else if (PlayerPrefs.GetInt("level_number") == 3)
		{
			this.timeLeft = 45;
		}
		else if (PlayerPrefs.GetInt("level_number") == 4)
		{
			this.timeLeft = 65;
		}
		else if (PlayerPrefs.GetInt("level_number") == 5)
		{
			this.timeLeft = 33;
		}
		else if (PlayerPrefs.GetInt("level_number") == 6)
		{
			this.timeLeft = 70;
		}
		else if (PlayerPrefs.GetInt("level_number") == 7)
		{
			this.timeLeft = 77;
		}
		else if (PlayerPrefs.GetInt("level_number") == 8)
		{
			this.timeLeft = 110;
		}
		else if (PlayerPrefs.GetInt("level_number") == 9)
		{
			this.timeLeft = 35;
		}
		if (PlayerPrefs.GetInt("level_number") == 10)
		{
			this.timeLeft = 70;
		}
		else if (PlayerPrefs.GetInt("level_number") == 11)
		{
			this.timeLeft = 200;
		}
		else if (PlayerPrefs.GetInt("level_number") == 12)
		{
			this.timeLeft = 200;
		}
		else if (PlayerPrefs.GetInt("level_number") == 13)
		{
			this.timeLeft = 90;
		}
		else if (PlayerPrefs.GetInt("level_number") == 14)
		{
			this.timeLeft = 90;
		}
	}

	private void Update()
	{
		// Integer division splits timeLeft into minutes and two-digit seconds, so 65 shows as "1:05".
		int minutes = Mathf.FloorToInt(this.timeLeft / 60);
		int seconds = this.timeLeft % 60;
		this.countdownTextt.text = minutes + ":" + seconds.ToString("00");
		if (this.timeLeft <= 0)
		{
			base.StopCoroutine("LoseTime");
			this.timeup.SetActive(true);
			this.AllLevels.SetActive(false);
			base.StartCoroutine("Load");
		}
	}

	private IEnumerator LoseTime()
	{
		while (true)
		{
			// WaitForSeconds follows Time.timeScale, so this loop nearly halts while the game is
			// paused.
			yield return new WaitForSeconds(1f);
			this.timeLeft--;
		}
	}

	private IEnumerator Load()
	{
		yield return new WaitForSeconds(2f);
		this.failpanel.SetActive(true);
		if (!this.ads)
		{
			this.ads = true;
			// A ready ad is shown and a new one is requested right away; otherwise only a request
			// is made.
			if (Admob.Instance().isInterstitialReady())
			{
				Admob.Instance().showInterstitial();
				Admob.Instance().loadInterstitial();
			}
			else
			{
				Admob.Instance().loadInterstitial();
			}
		}
		yield break;
	}

	public void resume()
	{
		AudioListener.volume = 1f;
		this.pausepanel.SetActive(false);
		Time.timeScale = 1f;
		this.click.Play();
	}

	public void Puse()
	{
		AudioListener.volume = 0f;
		this.pausepanel.SetActive(true);
		// A tiny time scale rather than zero, which slows LoseTime to about one tick per 10000
		// real seconds.
		Time.timeScale = 0.0001f;
		this.click.Play();
		if (!this.ads)
		{
			this.ads = true;
			if (Admob.Instance().isInterstitialReady())
			{
				Admob.Instance().showInterstitial();
				Admob.Instance().loadInterstitial();
			}
			else
			{
				Admob.Instance().loadInterstitial();
			}
		}
	}

	public void retry()
	{
		AudioListener.volume = 1f;
		Application.LoadLevel("gamepaly");
		this.click.Play();
	}

	public void home()
	{
		AudioListener.volume = 1f;
		this.loading.SetActive(true);
		Time.timeScale = 1f;
		Application.LoadLevel("ui");
		this.click.Play();
	}
}
