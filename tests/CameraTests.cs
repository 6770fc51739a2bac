/*
 * Builds a target and a camera carrying SmoothFollow or SmoothLookAt inside the title scene, runs
 * frames through the host's wait steps and checks where the camera ends up and which way it faces.
 */
using UnityEngine;
using Xunit;

public class CameraTests : Game
{
	static Transform Target(float heading)
	{
		var target = new GameObject("cible").transform;
		target.position = new Vector3(0, 0, 0);
		target.rotation = Quaternion.Euler(0, heading, 0);
		return target;
	}

	static T Camera<T>(Vector3 position, float heading) where T : Component
	{
		var camera = new GameObject("camera").AddComponent<T>();
		camera.transform.position = position;
		camera.transform.rotation = Quaternion.Euler(0, heading, 0);
		return camera;
	}

	[Fact]
	public void SmoothFollowSettlesBehindAndAboveItsTargetLookingAtIt()
	{
		Start("niveau_0");
		var follow = Camera<SmoothFollow>(new Vector3(0, 0, -10), 0);
		// Turned to 90 the target faces +x, so after 5 s the camera settles 10 behind it on x and
		// 5 above: (-10, 5, 0).
		follow.target = Target(90);
		Steps("wait 5");
		Vector3 at = follow.transform.position;
		Assert.Equal(-10, at.x, 1);
		Assert.Equal(5, at.y, 1);
		Assert.Equal(0, at.z, 1);
		Vector3 looking = follow.transform.rotation * Vector3.forward;
		Assert.Equal(10 / new Vector3(10, 5, 0).magnitude, looking.x, 2);
	}

	[Fact]
	public void SmoothFollowEasesTheShortWayAcrossNorthAndIdlesWithoutTarget()
	{
		Start("niveau_0");
		var follow = Camera<SmoothFollow>(new Vector3(0, 5, 0), 350);
		follow.target = Target(10);
		Steps("wait 0.01");
		// One frame from 350 toward 10 moves up through 360 to 351, not down to 349.
		Assert.Equal(351, follow.transform.eulerAngles.y, 1);
		var idle = Camera<SmoothFollow>(new Vector3(1, 2, 3), 0);
		Steps("wait 0.1");
		Assert.Equal(new Vector3(1, 2, 3), idle.transform.position);
	}

	[Fact]
	public void SmoothLookAtEasesTowardItsTargetAndFreezesARigidbody()
	{
		Start("niveau_0");
		var look = Camera<SmoothLookAt>(new Vector3(-10, 0, 0), 0);
		var body = look.gameObject.AddComponent<Rigidbody>();
		look.target = Target(0);
		Steps("wait 0.01");
		Assert.True(body.freezeRotation);
		// Seen from (-10, 0, 0) the target lies along +x, heading 90; one frame covers 9 of those
		// degrees.
		Assert.Equal(9, look.transform.eulerAngles.y, 1);
		Steps("wait 3");
		Assert.Equal(90, look.transform.eulerAngles.y, 1);
	}

	[Fact]
	public void SmoothLookAtWithoutSmoothingTurnsAtOnce()
	{
		Start("niveau_0");
		var look = Camera<SmoothLookAt>(new Vector3(0, 0, 10), 0);
		look.smooth = false;
		look.target = Target(0);
		Steps("wait 0.01");
		// From (0, 0, 10) the origin lies straight toward -z, heading 180.
		Assert.Equal(180, look.transform.eulerAngles.y, 1);
	}
}
