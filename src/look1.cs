using UnityEngine;

public class look1 : MonoBehaviour {

    public Transform target;
    public static bool TargetAchieve;
	// Use this for initialization
	void Start () {
        TargetAchieve = false;
      
        target = GameObject.FindGameObjectWithTag("en").transform;
    }
	
	// Update is called once per frame
	void Update () {
	    if(!TargetAchieve && target == null) {
            target  = GameObject.FindGameObjectWithTag("en").transform;
        }
        transform.LookAt(target);
	}
}
