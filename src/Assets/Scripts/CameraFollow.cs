/*
 * Moves the camera vertically with a target, clamping its height between 0 and 20.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour
{
	[SerializeField]
	private Transform targetToFollow;
	
	void Update()
	{
		transform.position = new Vector3(transform.position.x, Mathf.Clamp(targetToFollow.position.y, 0f, 20f), transform.position.z);
	}
}
