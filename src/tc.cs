/*
 * Runs a start countdown. LoseTime takes one off timmeLeft each second, and Update displays the
 * value every frame. Once it reaches zero or below, Update stops the countdown, hides texfalse and
 * the three boat objects, and shows go, the cars, time and time_counter.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class tc : MonoBehaviour {
    public int timmeLeft = 3;
    public GameObject go;
    public GameObject texfalse;
    public Text countdownText;
    public GameObject time;
    public GameObject time_counter;
    public bool paused;

    public GameObject damiboat;
    public GameObject damiboat1;
    public GameObject damiboat2;
    public GameObject cars;
    public GameObject cars1;
    public GameObject cars2;

    // Use this for initialization
    void Start () {
        // The coroutine waits in scaled time, and the time scale is set to 1 on the same frame, so
        // the ticks run at real speed.
        StartCoroutine("LoseTime");
        Time.timeScale = 1f;
        AudioListener.volume = 1f;
        paused =false;
       
    }
	
	// Update is called once per frame
	void Update () {
        countdownText.text = " " + timmeLeft;
        // This block runs on every frame once the count is at zero, not just once. StopCoroutine
        // with the string name stops the coroutine started by name in Start.
        if (timmeLeft <= 0) {
            StopCoroutine("LoseTime");
            texfalse.SetActive(false);

            cars.SetActive(true);
            cars1.SetActive(true);
            cars2.SetActive(true);

            go.SetActive(true);

            damiboat.SetActive(false);
            damiboat1.SetActive(false);
            damiboat2.SetActive(false);

            time.SetActive(true);
            time_counter.SetActive(true);
        }
    }
    IEnumerator LoseTime(){
        while (true) {
            yield return new WaitForSeconds(1f);
            // From the default of 3, the value reaches 0 after about three seconds.
            timmeLeft--;
            
        }
    }
}
