/*
 * Toggles global audio pause from a UI button and shows the matching icon object. soundct starts
 * false, so the first switching() call pauses audio and shows soundon.
 */
using UnityEngine;

public class sound : MonoBehaviour {
    public GameObject soundoff;			//关闭声音
    public GameObject soundon;			//打开声音
    private bool soundct;				//判断声音是否打开
	
	// Use this for initialization
	void Start () {
	
	}
    public void switching() {
        soundct = !soundct; 

        if (soundct) {
            AudioListener.pause = true;
            soundon.SetActive(true);
            soundoff.SetActive(false);
            print("On");

        }else{
            AudioListener.pause = false;
            soundon.SetActive(false);
            soundoff.SetActive(true);
            print("Off");
        }
    }
}
