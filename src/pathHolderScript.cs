/*
 * Collects every descendant transform of this object into path_objs in hierarchy order and draws
 * the route between them as gizmo lines. pathtofollow reads path_objs as its waypoint list.
 */
using UnityEngine;
using System.Collections.Generic;

public class pathHolderScript : MonoBehaviour 
{
	Transform[] theArray;
	public Color rayColor = Color.white;
	public List<Transform> path_objs = new List<Transform>();

	void OnDrawGizmos()
	{
		Gizmos.color = rayColor;
		// The result includes this object's own transform, which the check below leaves out.
		theArray = GetComponentsInChildren<Transform> ();
		path_objs.Clear ();


		foreach (Transform path_obj in theArray) 
		{
			if (path_obj != this.transform) {
				path_objs.Add (path_obj);
			}
		}

		for (int i = 0; i < path_objs.Count; i++) 
		{
			Vector3 position = path_objs[i].position;

			// A line runs from each waypoint to the one after it, and the first waypoint gets no
			// sphere.
			if (i > 0) 
			{
				Vector3 previous = path_objs[i - 1].position;
				Gizmos.DrawLine(previous, position);
				Gizmos.DrawWireSphere(position, 0.3f); 
			}
		}
	}
}
