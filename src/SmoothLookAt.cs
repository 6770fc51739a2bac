/*
 * Turns the object each frame toward a target, either easing with a spherical interpolation or
 * snapping with LookAt; an attached rigidbody has its rotation frozen so physics does not undo the
 * turning.
 */
using System;
using UnityEngine;

[Serializable]
[AddComponentMenu("Camera-Control/Smooth Look At")]
public class SmoothLookAt : MonoBehaviour
{
	public Transform target;

	public float damping;

	public bool smooth;

	public SmoothLookAt()
	{
		this.damping = 6f;
		this.smooth = true;
	}

	public void LateUpdate()
	{
		if (!target)
			return;
		if (smooth)
		{
			// Slerp closes damping times deltaTime of the remaining angle per frame.
			Quaternion wantedRotation = Quaternion.LookRotation(target.position - transform.position);
			transform.rotation = Quaternion.Slerp(transform.rotation, wantedRotation, Time.deltaTime * damping);
		}
		else
			transform.LookAt(target);
	}

	public void Start()
	{
		if (!rigidbody)
			return;
		rigidbody.freezeRotation = true;
	}

	public void Main()
	{
	}
}
