/*
 * Handles a crash: touching an object tagged "hiting" shows the hit display, hides the timer, and
 * three seconds later opens the fail panel and shows at most one interstitial ad per component.
 */
using admob;
using System.Collections;
using UnityEngine;

public class HitFailHandler : MonoBehaviour
{
	public GameObject failpanel;

	public GameObject hiting;

	public GameObject time;

	private bool ads;

	private void Start()
	{
	}

	private void OnCollisionEnter(Collision target)
	{
		if (target.gameObject.CompareTag("hiting"))
		{
			this.hiting.SetActive(true);
			this.time.SetActive(false);
			base.StartCoroutine("Loading");
		}
	}

	private IEnumerator Loading()
	{
		yield return new WaitForSeconds(3f);
		this.failpanel.SetActive(true);
		if (!this.ads)
		{
			// Set before the ad call so later runs of Loading skip the ad.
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
		yield break;
	}
}
