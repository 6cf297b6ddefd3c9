/*
 * Moves this object along followPath.path_objs at speed units per second while turning smoothly
 * toward the current waypoint. When the object comes within reachDistance, it moves to the next
 * waypoint, and it wraps to index 0 after the last one, so the path loops. The list must be
 * non-empty when Update runs, since the current index is read before any check.
 */
using UnityEngine;

public class pathtofollow : MonoBehaviour 
{
	public pathHolderScript followPath;
	public int CurrentWayPointID = 0;
	public string pathName;
	Vector3 lastPosition;
	Vector3 currentPosition;

	public float speed = 5.0f;
	private float reachDistance = 1.0f;
	public float rotationSpeed = 5.0f;
	// Use this for initialization
	void Start () 
	{
		lastPosition = transform.position;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The distance is taken before this frame's move, so the switch to the next waypoint is
		// decided on the old position.
		float distance = Vector3.Distance (followPath.path_objs [CurrentWayPointID].position, transform.position);
		transform.position = Vector3.MoveTowards (transform.position, followPath.path_objs [CurrentWayPointID].position, Time.deltaTime * speed);

		Quaternion newRotation = Quaternion.LookRotation (followPath.path_objs [CurrentWayPointID].position - transform.position);
		// Slerp with deltaTime times rotationSpeed closes part of the remaining angle each frame
		// instead of snapping to face the target.
		transform.rotation = Quaternion.Slerp (transform.rotation, newRotation, Time.deltaTime * rotationSpeed);

		if (distance <= reachDistance) 
		{
			CurrentWayPointID ++;
		}

		// Wrapping after the increment means that reaching the last waypoint starts the loop again
		// at the first.
		if (CurrentWayPointID >= followPath.path_objs.Count) 
		{
            CurrentWayPointID = 0;
		}
	}
}
