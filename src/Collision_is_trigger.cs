/*
 * Records a trigger volume's position and its heading, snapped to 0, 90, 180 or 270, into static
 * fields on Player_Move whenever the object named Main Camera enters, stays in or leaves it. All
 * three handlers repeat the same checks: the volume must be level, with X and Z tilt within one
 * degree of 0 or 360, and its Y heading must fall within one degree of a right angle.
 * OnTriggerStay also prints the angles every physics step. The fields are shared, so whichever
 * volume's handler runs last sets the values.
 */
using System;
using UnityEngine;


[Serializable]
public class Collision_is_trigger : MonoBehaviour
{
	public void OnTriggerEnter(Collider other)
	{
		// Euler angles read back from a rotation lie in 0 to 360, so a level volume may report X
		// or Z as 0 or just under 360, hence the paired low and high checks.
		float rotationX = transform.rotation.eulerAngles.x;
		float rotationY = transform.rotation.eulerAngles.y;
		float rotationZ = transform.rotation.eulerAngles.z;
		// Matches only by name, so any collider on an object named exactly Main Camera qualifies
		// and all other colliders are ignored.
		if (other.name == "Main Camera")
			if (rotationX < 1f || rotationX > 359f)
				if (rotationZ < 1f || rotationZ > 359f)
				{
					// Position is written whenever the volume is level, even if its heading then
					// matches no right angle.
					Player_Move.direction_collision_x = transform.position.x;
					Player_Move.direction_collision_y = transform.position.y;
					Player_Move.direction_collision_z = transform.position.z;
					// Each band is open, one degree either side; e.g. Y of 90.5 gives 90, while 45
					// or exactly 91 matches nothing and direction_collision keeps its previous
					// value. The last branch treats both 359.5 and 0.2 as 0.
					if (rotationY > 89f && rotationY < 91f)
						Player_Move.direction_collision = 90;
					else if (rotationY > 179f && rotationY < 181f)
						Player_Move.direction_collision = 180;
					else if (rotationY > 269f && rotationY < 271f)
						Player_Move.direction_collision = 270;
					else if (rotationY > 359f || rotationY < 1f)
						Player_Move.direction_collision = 0;
				}
	}

	public void OnTriggerStay(Collider other)
	{
		float rotationX = transform.rotation.eulerAngles.x;
		float rotationY = transform.rotation.eulerAngles.y;
		float rotationZ = transform.rotation.eulerAngles.z;
		// Logs the volume's name and its three angles every physics step while any collider, not
		// only the camera, is inside.
		print("COLLISION --- OnTriggerStay this.name --- " + name + " --- RX=" + rotationX + " --- RY=" + rotationY + " --- RZ=" + rotationZ);
		// Same checks and writes as OnTriggerEnter, so the values are refreshed on every step the
		// camera stays inside.
		if (other.name == "Main Camera")
			if (rotationX < 1f || rotationX > 359f)
				if (rotationZ < 1f || rotationZ > 359f)
				{
					Player_Move.direction_collision_x = transform.position.x;
					Player_Move.direction_collision_y = transform.position.y;
					Player_Move.direction_collision_z = transform.position.z;
					if (rotationY > 89f && rotationY < 91f)
						Player_Move.direction_collision = 90;
					else if (rotationY > 179f && rotationY < 181f)
						Player_Move.direction_collision = 180;
					else if (rotationY > 269f && rotationY < 271f)
						Player_Move.direction_collision = 270;
					else if (rotationY > 359f || rotationY < 1f)
						Player_Move.direction_collision = 0;
				}
	}

	public void OnTriggerExit(Collider other)
	{
		float rotationX = transform.rotation.eulerAngles.x;
		float rotationY = transform.rotation.eulerAngles.y;
		float rotationZ = transform.rotation.eulerAngles.z;
		// Exit writes the same values as entry, so after leaving a volume the fields still
		// describe that volume rather than being cleared.
		if (other.name == "Main Camera")
			if (rotationX < 1f || rotationX > 359f)
				if (rotationZ < 1f || rotationZ > 359f)
				{
					Player_Move.direction_collision_x = transform.position.x;
					Player_Move.direction_collision_y = transform.position.y;
					Player_Move.direction_collision_z = transform.position.z;
					if (rotationY > 89f && rotationY < 91f)
						Player_Move.direction_collision = 90;
					else if (rotationY > 179f && rotationY < 181f)
						Player_Move.direction_collision = 180;
					else if (rotationY > 269f && rotationY < 271f)
						Player_Move.direction_collision = 270;
					else if (rotationY > 359f || rotationY < 1f)
						Player_Move.direction_collision = 0;
				}
	}

	public void Main()
	{
	}
}
