using admob;
using System.Collections;
using UnityEngine;

public class failscript : MonoBehaviour
{
	public GameObject failpanel;

	public GameObject youloss;

	public GameObject endcube;

	public GameObject endcube1;

	public GameObject endcube2;

	public GameObject timering;

	private bool ads;

	private void Start()
	{
	}

	private void Update()
	{
	}

	/// <summary>
	/// Entering an "enter"-tagged trigger shows youloss and hides the endcube objects and timering.
	/// The fail panel follows two seconds later.
	/// </summary>
	private void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag("enter"))
		{
			this.youloss.SetActive(true);
			this.endcube.SetActive(false);
			this.endcube1.SetActive(false);
			this.endcube2.SetActive(false);
			this.timering.SetActive(false);
			// This end cube has just hidden itself, which would stop its own coroutine, so the wait
			// runs on the boat that arrived.
			other.GetComponent<MonoBehaviour>().StartCoroutine(this.Load());
		}
	}

	private IEnumerator Load()
	{
		yield return new WaitForSeconds(2f);
		this.failpanel.SetActive(true);
		if (!this.ads)
		{
			// Repeated trigger entries each start Load, and this flag keeps the result to one
			// interstitial.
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
