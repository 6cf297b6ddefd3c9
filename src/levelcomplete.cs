/*
 * Tracks pickups in the running level and drives the win sequence. Start picks a first index into
 * cube and a target count from level_number, saves the index as "CubeNum" and shows that cube.
 * Each trigger contact with an object tagged "en" destroys it, flashes fire for one second, moves
 * the shown cube on by one and raises the count. When the count reaches the target, the fail cubes
 * are hidden and look1 stops retargeting. The congratulation screen then appears, the saved level
 * advances, and four seconds later the complete panel opens with time nearly frozen and an
 * interstitial ad is tried. next() returns to the "ui" scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class levelcomplete : MonoBehaviour {
    public GameObject fire;						//火焰

    public GameObject failcube;					//腐烂块
    public GameObject failcube1;
    public GameObject failcube2;

    public GameObject congragulation;			//胜利界面
    /// <summary>
    /// Being static, this survives the scene change. uiscript.Awake reads it to open colour
    /// selection instead of the main panel.
    /// </summary>
    public static bool isnextclick;				//判断胜利后是否登人级别界面

    public GameObject timms;
    public GameObject RCCamr;

    public GameObject Level_complet;

    /// <summary>
    /// This array holds the cubes for all levels in sequence. Each level's first index is the sum
    /// of the earlier targets: 0, 3, 6, 7, 11, 16 and so on, so level_number 3 starts at 3+3+1 = 7.
    /// After the last pickup of level_number 14, the index is 65+4 = 69, so the array needs at
    /// least 70 entries.
    /// </summary>
    public GameObject[] cube;					//石油平台
    public Text countText;						//收集物体数
    private int count;
    private int maxcount;						//最大收集数
    public gameplay en;
    private bool ads;							//限制广告

    /// <summary>
    /// This is the index of the cube shown now, kept equal to the saved "CubeNum".
    /// </summary>
    private int active;							
	// Use this for initialization
	void Start () {
        Time.timeScale = 1f;
        if (PlayerPrefs.GetInt("level_number") == 0)
        {
            PlayerPrefs.SetInt("CubeNum", 0);
            maxcount = 3;
        }
        if (PlayerPrefs.GetInt("level_number") == 1)
        {
            PlayerPrefs.SetInt("CubeNum", 3);
            maxcount = 3;
        }
        if (PlayerPrefs.GetInt("level_number") == 2)
        {
            PlayerPrefs.SetInt("CubeNum", 6);
            maxcount = 1;
        }
        if (PlayerPrefs.GetInt("level_number") == 3)
        {
            PlayerPrefs.SetInt("CubeNum", 7);
            maxcount = 4;
        }
        if (PlayerPrefs.GetInt("level_number") == 4)
        {
            PlayerPrefs.SetInt("CubeNum", 11);
            maxcount = 5;
        }
        if (PlayerPrefs.GetInt("level_number") == 5)
        {
            PlayerPrefs.SetInt("CubeNum", 16);
            maxcount = 1;
        }
        if (PlayerPrefs.GetInt("level_number") == 6)
        {
            PlayerPrefs.SetInt("CubeNum", 17);
            maxcount = 6;
        }
        if (PlayerPrefs.GetInt("level_number") == 7)
        {
            PlayerPrefs.SetInt("CubeNum", 23);
            maxcount = 7;
        }
        if (PlayerPrefs.GetInt("level_number") == 8)
        {
            PlayerPrefs.SetInt("CubeNum", 30);
            maxcount = 8;
        }
        if (PlayerPrefs.GetInt("level_number") == 9)
        {
            PlayerPrefs.SetInt("CubeNum", 38);
            maxcount = 1;
        }
        if (PlayerPrefs.GetInt("level_number") == 10)
        {
            PlayerPrefs.SetInt("CubeNum", 39);
            maxcount = 4;
        }
        if (PlayerPrefs.GetInt("level_number") == 11)
        {
            PlayerPrefs.SetInt("CubeNum", 43);
            maxcount = 9;
        }
        if (PlayerPrefs.GetInt("level_number") == 12)
        {
            PlayerPrefs.SetInt("CubeNum", 52);
            maxcount = 10;
        }
        if (PlayerPrefs.GetInt("level_number") == 13)
        {
            PlayerPrefs.SetInt("CubeNum", 62);
            maxcount = 3;
        }
        if (PlayerPrefs.GetInt("level_number") == 14)
        {
            PlayerPrefs.SetInt("CubeNum", 65);
            maxcount = 4;
        }

        en = GetComponent<gameplay>();
        active = PlayerPrefs.GetInt("CubeNum");
        // Only the level's first cube is shown at start.
        cube[active].SetActive(true);
        count = 0;
        SetCountText();
    }
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerEnter(Collider other) {
        if (other.CompareTag("en")) {
            // The position comes back from "CubeNum", which this method rewrites after every
            // pickup.
            active = PlayerPrefs.GetInt("CubeNum");
            
            Destroy(other.gameObject);

            fire.SetActive(true);
            

            // The string names the coroutine method below, which hides fire after one second.
            StartCoroutine("loading");
            // This hides the current cube and shows the next. For example, level_number 1 starts
            // at 3 and, after its three pickups, index 6 (level 2's first cube) is the one shown.
            cube[active].SetActive(false);
            active++;
            cube[active].SetActive(true);
            PlayerPrefs.SetInt("CubeNum", active);
            count = count + 1;
            SetCountText();
        }
     }

    /// <summary>
    /// After the first win call sets p to false, later calls skip the level advance, the load
    /// coroutine and the camera and timer shutdown.
    /// </summary>
    public bool p = true;
    void SetCountText() {
        // The text shows progress such as "2/3". count starts at 0 and rises by one per pickup, so
        // the equality below is met exactly on the final pickup.
        countText.text = count.ToString() + "/" + maxcount.ToString();

        if (count == maxcount){
            failcube.SetActive(false);
            failcube1.SetActive(false);
            failcube2.SetActive(false);

            // Setting this stops look1.Update from searching for a new "en" target once the last
            // one is destroyed.
            look1.TargetAchieve = true;

            congragulation.SetActive(true);

            if (p) {
                // The if covers only the next statement, and the cap keeps the value at 14, so
                // winning the last level replays it. p, the coroutine and the shutdown below run
                // on every first win.
                if(PlayerPrefs.GetInt("level_number") < 14)
                PlayerPrefs.SetInt("level_number", (PlayerPrefs.GetInt("level_number") + 1));

                p = false;
                StartCoroutine("load");
                RCCamr.GetComponent<RCC_Camera>().enabled = false;
                timms.SetActive(false);
            }
            
        }

        
    }

    IEnumerator load() {
        yield return new WaitForSeconds(4f);
        Level_complet.SetActive(true);
        // Time is nearly frozen while the complete panel shows. next() restores it to 1.
        Time.timeScale = 0.001f;
        // ads limits this to one ad attempt per component lifetime. A ready interstitial is shown
        // and another is requested; otherwise only a request is made.
        if (!ads){
            ads = true;
            if (admob.Admob.Instance().isInterstitialReady()){
                admob.Admob.Instance().showInterstitial();
                admob.Admob.Instance().loadInterstitial();
            }
            else{
                admob.Admob.Instance().loadInterstitial();
            }
        }
    
    }
    IEnumerator loading() {
        yield return new WaitForSeconds(1f);

        fire.SetActive(false);
    }

    /// <summary>
    /// isnextclick makes the menu scene open straight to colour selection. The time scale is put
    /// back because load left it at 0.001.
    /// </summary>
    public void next() {
        AudioListener.volume = 1f;
        isnextclick = true;
        Application.LoadLevel("ui");
        Time.timeScale = 1f;
    }

}
