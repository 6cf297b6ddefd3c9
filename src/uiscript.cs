/*
 * Drives the menu scene's main, colour selection and level selection panels. Awake raises the
 * saved "levelCount" to "level_number" when it is lower, so it holds the highest level reached. It
 * then enables level buttons 0 through that value and colours the highest one green. select(num)
 * saves num as "level_number", loads the "gamepaly" scene and tries one interstitial ad. The
 * remaining methods swap panels and play the click sound.
 */
using UnityEngine;
using UnityEngine.UI;

public class uiscript : MonoBehaviour {
    public Button[] Levelbtn;
    public GameObject mainpanel;
    public GameObject levelselection;
    public GameObject loading;
    public GameObject coloselection;
    public AudioSource sound;
    private bool ads;
	// Use this for initialization
	void Awake () {
        AudioListener.volume = 1f;
        Time.timeScale = 1f;
      
          // This is set by levelcomplete.next after a win, so the menu opens on colour selection
          // instead of the main panel.
          if (levelcomplete.isnextclick) {
            mainpanel.SetActive(false);
            coloselection.SetActive(true);
        } 
        if (PlayerPrefs.GetInt("levelCount") < PlayerPrefs.GetInt("level_number")) {
            PlayerPrefs.SetInt("levelCount", PlayerPrefs.GetInt("level_number"));
        }
        // The bound is inclusive: a levelCount of 3 enables buttons 0 to 3. Levelbtn must hold
        // levelCount + 1 entries, or 15 to reach level 14.
        for (int i = 0; i < PlayerPrefs.GetInt("levelCount") + 1; i++)
        {
            Levelbtn[i].interactable = true;
        }
        // The button for the highest unlocked level is marked green.
        Levelbtn[PlayerPrefs.GetInt("levelCount")].GetComponent<Image>().color = Color.green;
    }

    public void select(int num) {
        // num is the zero-based level index that gameplay.level and levelcomplete.Start expect.
        PlayerPrefs.SetInt("level_number", num);
        Application.LoadLevel("gamepaly");
        this.loading.SetActive(true);
        sound.Play();
        // As in levelcomplete.load, a ready interstitial is shown and another is requested;
        // otherwise only a request is made. ads keeps this to one attempt per menu visit.
        if (!ads) {
            ads = true;
            if (admob.Admob.Instance().isInterstitialReady()) {
                admob.Admob.Instance().showInterstitial();
                admob.Admob.Instance().loadInterstitial();
            } else {
                admob.Admob.Instance().loadInterstitial();
            }
        }
    }

    public void play() {
        mainpanel.SetActive(false);
        coloselection.SetActive(true);
       sound.Play();
    }

    public void backtomain() {
        mainpanel.SetActive(true);
        levelselection.SetActive(false);
        sound.Play();
    }

    public void next() {
        coloselection.SetActive(false);
        levelselection.SetActive(true);
        sound.Play();
    }

    

    public void privcy() {
        Application.OpenURL("https://studio.example/");
    }

    public void rate() {
        Application.OpenURL("https://play.google.com/store/apps/details?id=APP_ID_PLACEHOLDER");
    }

    public void backmain() {
        coloselection.SetActive(false);
        mainpanel.SetActive(true);
        sound.Play();
    }
}
