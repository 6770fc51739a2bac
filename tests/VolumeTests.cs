/*
 * Places trigger boxes named "mur" in niveau_1 with a heading, using "box" steps whose first three
 * numbers give the position, then moves the player. The tests check
 * Player_Move.direction_collision, which holds the heading snapped to a right angle or -1 when
 * nothing is recorded, and check how the player is shifted. The last test checks Echange_Texture's
 * loop measurements in niveau_3.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class VolumeTests : Game
{
	[Fact]
	public void WalkingThroughAVolumeRecordsItNudgesThePlayerAndClearsOnLeaving()
	{
		Start("niveau_1");
		Steps("box mur 2 1 0 1 2 1 mur trigger 90", "hold right 0.5");
		Assert.Equal(90, Player_Move.direction_collision);
		Assert.Equal(2, Player_Move.direction_collision_x);
		Assert.Equal(1.32f, Player.x, 2);
		// Walking further right leaves the box and clears the record to -1.
		Steps("hold right 1.2");
		Assert.Equal(-1, Player_Move.direction_collision);

		Start("niveau_1");
		Steps("box mur 0 1 2 1 2 1 mur trigger 180", "hold up 0.5");
		Assert.Equal(180, Player_Move.direction_collision);
		Assert.Equal(1.68f, Player.z, 2);
	}

	[Theory]
	[InlineData(89.5f, 90)]
	[InlineData(91f, -1)]
	[InlineData(180.5f, 180)]
	[InlineData(270.9f, 270)]
	[InlineData(359.5f, 0)]
	[InlineData(0.2f, 0)]
	[InlineData(45f, -1)]
	public void TheHeadingSnapsToARightAngleWithinOneDegree(float heading, int recorded)
	{
		Start("niveau_1");
		// The short waits let the scene settle before the box appears and give the trigger time to
		// fire.
		Steps("wait 0.05", "box mur 0 1 0 2 2 2 mur trigger " + heading, "wait 0.02");
		Assert.Equal(recorded, Player_Move.direction_collision);
	}

	[Fact]
	public void ATiltedVolumeOrAnotherColliderRecordsNothingButStayStillLogs()
	{
		var log = new StringWriter();
		Start("niveau_1");
		Console.SetError(log);
		Steps("wait 0.05", "box mur 0 1 8 2 2 2 mur trigger 90");
		// A 10 degree tilt on x keeps the box from recording while the player walks up into it at
		// z 8.
		Find("mur").transform.rotation = Quaternion.Euler(10, 90, 0);
		Steps("hold up 3.5");
		Assert.Equal(-1, Player_Move.direction_collision);
		Steps("box mur 0 1 -8 2 2 2 mur trigger 90");
		// A second CharacterController standing in the untilted box at z -8 records nothing
		// either. The logged line with RX=0 comes from this box.
		var other = new GameObject("autre");
		other.AddComponent<CharacterController>().transform.position = new Vector3(0, 1, -8);
		Steps("wait 0.05");
		Assert.Equal(-1, Player_Move.direction_collision);
		Assert.Contains("OnTriggerStay this.name --- mur --- RX=0 --- RY=90 --- RZ=0", log.ToString());
	}

	[Theory]
	[InlineData(270, 0.1f, 0)]
	[InlineData(0, 0, -0.1f)]
	public void LeavingAVolumePushesAlongItsHeading(int heading, float dx, float dz)
	{
		Start("niveau_1");
		Steps("wait 0.05", "box mur 0 1 0 2 2 2 mur trigger " + heading, "wait 0.02");
		Vector3 before = Player;
		// Moving the box away makes the player leave it, which pushes them 0.1 along +x for 270 or
		// 0.1 along -z for 0.
		Steps("box mur 50 1 0 2 2 2 mur trigger " + heading);
		Steps("wait 0.01");
		Assert.Equal(before.x + dx, Player.x, 3);
		Assert.Equal(before.z + dz, Player.z, 3);
		Assert.Equal(-1, Player_Move.direction_collision);
	}

	[Fact]
	public void EchangeTextureMeasuresTheLoopFromTheMarkers()
	{
		Start("niveau_3");
		var measures = Find("Main Camera").GetComponent<Echange_Texture>();
		Assert.Equal(new object[] { 60f, 30f, 60f }, new[] { measures.limite_niveau_distance_x, measures.limite_niveau_distance_y, measures.limite_niveau_distance_z });
		Assert.Equal(new object[] { 0f, 2f, 1f, 1f, 3f, 0f }, new[] { measures.ajustement_x_y, measures.ajustement_x_z, measures.ajustement_y_x, measures.ajustement_y_z, measures.ajustement_z_x, measures.ajustement_z_y });
		Assert.Equal(new object[] { 1f, 1f, 1f }, new[] { measures.nb_boucles_x, measures.nb_boucles_y, measures.nb_boucles_z });
		Assert.Same(Find("Cadre"), measures.cadre_selection);
		// Holding r for 2.7 s sets the next trigger time to the current time.
		Steps("hold r 2.7");
		Assert.Equal(Time.time, Find("Main Camera").GetComponent<Echange_Texture>().animation_declenchement_suivant);
	}
}
