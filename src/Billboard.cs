/*
 * Each LateUpdate, turns this object to face the same direction as the object named "Main Camera"
 * and match its up axis.
 */
using UnityEngine;

public class Billboard : MonoBehaviour
{
	private Camera m_Camera;

	void Start()
	{
		m_Camera = GameObject.Find("Main Camera").GetComponent<Camera>();
	}

	void LateUpdate()
	{
		transform.LookAt(transform.position + m_Camera.transform.rotation * Vector3.forward,
		                 m_Camera.transform.rotation * Vector3.up);
	}
}
