using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
public class loading : MonoBehaviour {

	// Use this for initialization
	void Start () {
        StartCoroutine("LoadingScene");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    

    IEnumerator LoadingScene() {
        yield return new WaitForSeconds(4f);
        SceneManager.LoadScene("ui");
    }
}
