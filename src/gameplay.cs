/*
 * Sets up the scene for the level stored under the PlayerPrefs key "level_number" when the
 * gameplay object starts. Start first puts time back to normal speed and then calls level().
 * level() switches on the matching entry of Level, places and turns the player at one of three
 * start poses, and switches on one plan object. Levels 2, 5 and 9 also show gocount and hide boat
 * and arrowing. The same key is advanced by levelcomplete and set by uiscript.select, so its value
 * here is whatever the menu or the last win left behind.
 */
using UnityEngine;

public class gameplay : MonoBehaviour {
    /// <summary>
    /// Entry i is the scene content for saved level_number i. Values 0 to 14 are indexed directly,
    /// so the array must hold at least 15 entries.
    /// </summary>
    public GameObject[] Level;			//游戏关卡数组

    public GameObject player;			//位置

    /// <summary>
    /// Exactly one plan object is switched on per level, and several are shared. For example, plan4
    /// serves level_number 3, 6 and 12, plan9 serves 2 and 4, plan2 serves 1 and 10, and plan10
    /// serves 9 and 11.
    /// </summary>
    public GameObject plan1;
    public GameObject plan2;
    public GameObject plan3;
    public GameObject plan4;
    public GameObject plan5;
    public GameObject plan6;
    public GameObject plan7;
    public GameObject plan8;
    public GameObject plan9;
    public GameObject plan10;
    public GameObject plan11;
    /// <summary>
    /// These three are touched only for level_number 2, 5 and 9, where gocount is shown and boat
    /// and arrowing are hidden. Every other level leaves them as the scene has them.
    /// </summary>
    public GameObject gocount;
    public GameObject boat;
    public GameObject arrowing;

	// Use this for initialization
	void Start () {
        // levelcomplete.load drops the time scale to 0.001, so it is set back to 1 before the
        // level is built.
        Time.timeScale = 1f;
        level();        //游戏关卡
    }

    /// <summary>
    /// Each test reads the key again, but the key holds one int, so at most one branch runs and a
    /// value outside 0 to 14 changes nothing. The start poses are (-7229,-3692,-1844) turned 11
    /// degrees for indices 0, 1, 4, 6, 8 and 10 to 13. They are (-7394,-3692,-1746) turned 105
    /// degrees for 2, 5, 7 and 9, and (-7465,-3692,-1725) turned 105 degrees for 3 and 14.
    /// </summary>
    void level() {			//游戏关卡
        // PlayerPrefs.GetInt returns 0 for a key that was never saved, so a first run lands on
        // this branch.
        if (PlayerPrefs.GetInt("level_number") == 0) {		//level 1
            Level[0].SetActive(true);
            player.transform.position = new Vector3(-7229, -3692,-1844);
            player.transform.rotation = Quaternion.Euler(0,11,0);
            plan1.SetActive(true);
        }
         
        if (PlayerPrefs.GetInt("level_number") == 1) {		//level 2
            Level[1].SetActive(true);
            player.transform.position = new Vector3(-7229, -3692, -1844);
            player.transform.rotation = Quaternion.Euler(0, 11, 0);
            plan2.SetActive(true);
        }
         
        // This is one of the three single-target levels; levelcomplete gives level_number 2, 5 and
        // 9 a maxcount of 1.
        if (PlayerPrefs.GetInt("level_number") == 2) {		//level 3
            Level[2].SetActive(true);
            player.transform.position = new Vector3(-7394, -3692, -1746);
            player.transform.rotation = Quaternion.Euler(0, 105, 0);
            plan9.SetActive(true);
            gocount.SetActive(true);
            boat.SetActive(false);
            arrowing.SetActive(false);
        }
         
        if(PlayerPrefs.GetInt("level_number") == 3) {		//level 4
            Level[3].SetActive(true);
            player.transform.position = new Vector3(-7465,-3692,-1725);
            player.transform.rotation = Quaternion.Euler(0, 105, 0);
            plan4.SetActive(true);
        }

        if (PlayerPrefs.GetInt("level_number") == 4) {      //level 5
            Level[4].SetActive(true);
            player.transform.position = new Vector3(-7229, -3692, -1844);
            player.transform.rotation = Quaternion.Euler(0, 11, 0);
            plan9.SetActive(true);
        }

        if (PlayerPrefs.GetInt("level_number") == 5) {      //level 6
            Level[5].SetActive(true);
            player.transform.position = new Vector3(-7394, -3692, -1746);
            player.transform.rotation = Quaternion.Euler(0, 105, 0);
            gocount.SetActive(true);
            boat.SetActive(false);
            plan6.SetActive(true);
            arrowing.SetActive(false);
        }

        if (PlayerPrefs.GetInt("level_number") == 6) {      //level 7
            Level[6].SetActive(true);
            player.transform.position = new Vector3(-7229, -3692, -1844);
            player.transform.rotation = Quaternion.Euler(0, 11, 0);
            plan4.SetActive(true);
        }

        if (PlayerPrefs.GetInt("level_number") == 7) {      //level 8
            Level[7].SetActive(true);
            player.transform.position = new Vector3(-7394, -3692, -1746);
            player.transform.rotation = Quaternion.Euler(0, 105, 0);
            plan8.SetActive(true);
        }

        if (PlayerPrefs.GetInt("level_number") == 8) {			//level 9
            Level[8].SetActive(true);
            player.transform.position = new Vector3(-7229, -3692, -1844);
            player.transform.rotation = Quaternion.Euler(0, 11, 0);
            plan5.SetActive(true);
        }

        if (PlayerPrefs.GetInt("level_number") == 9) {          //level 10
            Level[9].SetActive(true);
            player.transform.position = new Vector3(-7394, -3692, -1746);
            player.transform.rotation = Quaternion.Euler(0, 105, 0);
            plan10.SetActive(true);
            gocount.SetActive(true);
            boat.SetActive(false);
            arrowing.SetActive(false);

        }

        if (PlayerPrefs.GetInt("level_number") == 10) {             //level 11
            Level[10].SetActive(true);
            player.transform.position = new Vector3(-7229, -3692, -1844);
            player.transform.rotation = Quaternion.Euler(0, 11, 0);
            plan2.SetActive(true);
        }
            
        if (PlayerPrefs.GetInt("level_number") == 11) {			    //level 12
            Level[11].SetActive(true);
            player.transform.position = new Vector3(-7229, -3692, -1844);
            player.transform.rotation = Quaternion.Euler(0, 11, 0);
            plan10.SetActive(true);
        }

        if (PlayerPrefs.GetInt("level_number") == 12) {             //level 13
            Level[12].SetActive(true);
            player.transform.position = new Vector3(-7229, -3692, -1844);
            player.transform.rotation = Quaternion.Euler(0, 11, 0);
            plan4.SetActive(true);
        }

        if (PlayerPrefs.GetInt("level_number") == 13) {             //level 14
            Level[13].SetActive(true);
            player.transform.position = new Vector3(-7229, -3692, -1844);
            player.transform.rotation = Quaternion.Euler(0, 11, 0);
            plan7.SetActive(true);
        }

        // This is the highest index handled here. levelcomplete stops raising level_number at 14,
        // so a saved value from a win stays within these branches.
        if (PlayerPrefs.GetInt("level_number") == 14) {             //level 15
            Level[14].SetActive(true);
            player.transform.position = new Vector3(-7465, -3692, -1725);
            player.transform.rotation = Quaternion.Euler(0, 105, 0);
            plan11.SetActive(true);
        }

    }
}
