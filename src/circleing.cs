/*
 * Spins its object about local z at 500 degrees per second.
 */
using UnityEngine;

public class circleing : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
		base.transform.Rotate(0f, 0f, 500f * Time.deltaTime);
	}
}
