/*
 * Keeps the object at a set distance behind and height above a target each frame, easing its yaw
 * and height toward the target's so the view trails rather than snaps. LateUpdate rebuilds the
 * placement from the target's position and then faces it.
 */
using System;
using UnityEngine;

[Serializable]
[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollow : MonoBehaviour
{
	public Transform target;

	public float distance;

	public float height;

	public float heightDamping;

	public float rotationDamping;

	public SmoothFollow()
	{
		this.distance = 10f;
		this.height = 5f;
		this.heightDamping = 2f;
		this.rotationDamping = 3f;
	}

	public void LateUpdate()
	{
		if (!target)
			return;
		float num = target.eulerAngles.y;
		float num2 = target.position.y + height;
		float num3 = ((Component)this).transform.eulerAngles.y;
		float num4 = ((Component)this).transform.position.y;
		// Damping times deltaTime is the share of the gap closed per frame; e.g. damping 3 at 60
		// fps closes 5% each frame, and LerpAngle takes the short way across 0/360.
		num3 = Mathf.LerpAngle(num3, num, rotationDamping * Time.deltaTime);
		num4 = Mathf.Lerp(num4, num2, heightDamping * Time.deltaTime);
		Quaternion quaternion = Quaternion.Euler(0f, num3, 0f);
		((Component)this).transform.position = target.position;
		((Component)this).transform.position = ((Component)this).transform.position - quaternion * Vector3.forward * distance;
		float num5 = num4;
		Vector3 position = ((Component)this).transform.position;
		position.y = num5;
		Vector3 vector = ((Component)this).transform.position = position;
		((Component)this).transform.LookAt(target);
	}

	public void Main()
	{
	}
}
