/*
 * Drives whole levels through the host's text steps: each test starts a scene with the statics
 * reset, walks, waits, presses keys or reshapes boxes by name, then checks the player's position,
 * the dialogue stage, textures, volumes and the lines written for sounds, loads and external
 * calls.
 */
using UnityEngine;
using Xunit;

public class LevelTests : Game
{
	/// <summary>
	/// The name of the object's main texture; an object made by Build keeps a placeholder texture
	/// named after itself until a script swaps it.
	/// </summary>
	static string Texture(string name) { return Find(name).renderer.material.mainTexture.name; }

	[Fact]
	public void LevelOneStartsWithItsSoundAndTheFrenchTutorialWhenInFrench()
	{
		Start("niveau_0");
		Steps("wait 2.1");
		while (Menu.numero_menu != 6)
			Steps("press down");
		Steps("press return", "press up", "press up", "press return", "press return");
		Assert.Equal("niveau_1", Application.loadedLevelName);
		float loaded = Time.time;
		Steps("wait 0.1");
		Assert.Equal("50_mur_tutorial_fr", Texture("TUTO_A"));
		Assert.Equal("50_mur_tutorial_fr_2", Texture("TUTO_B"));
		Assert.Contains("sound EnigmeValise2 on Main Camera", output.ToString());
		Assert.Equal("niveau_1", Intro.level);
		// The level's start time is taken on the first frame after the load, one 1/60 s step
		// later.
		Assert.Equal(loaded + Time.deltaTime, Intro.time_level, 3);

		Start("niveau_1");
		Steps("wait 0.1");
		// Started directly, in the default English, the tutorial walls keep their placeholder
		// textures.
		Assert.Equal("TUTO_A", Texture("TUTO_A"));
	}

	[Fact]
	public void WalkingMovesAtSpeedAndFallingIsCappedUntilLanding()
	{
		Start("niveau_2");
		Steps("hold right 1");
		// 60 frames to the right cover 3 units, so walking runs at 3 per second.
		Assert.Equal(3, Player.x, 1);
		Steps("box sol 0 -0.5 100 1 1 1 sol", "wait 1");
		float y = Player.y;
		Steps("wait 0.1");
		// After a second of falling, 6 more frames drop exactly 1.5, so the fall speed is held at
		// 15 per second.
		Assert.Equal(y - 1.5f, Player.y, 2);
		Steps("box sol 0 -0.5 0 300 1 300 sol", "wait 2");
		// With the floor back under it, the player rests at y = 1, feet on the floor's top at 0.
		Assert.Equal(1, Player.y, 2);
		Assert.True(Player_Move.grounded || Player_Move.old_grounded);
	}

	[Theory]
	[InlineData("right", -28.5f, 1, -2)]
	[InlineData("left", 28.5f, 1, 2)]
	[InlineData("up", -3, 1, -28.5f)]
	[InlineData("down", 3, 1, 28.5f)]
	public void LeavingTheMarkerBoxWrapsToTheOppositeSideWithTheAdjustments(string key, float x, float y, float z)
	{
		Start("niveau_1");
		// 630 frames at 3 per second carry the player 31.5 units, past the marker corners at plus
		// or minus 30 on x and z.
		Steps("hold " + key + " 10.5");
		Assert.Equal(x, Player.x, 2);
		Assert.Equal(y, Player.y, 2);
		Assert.Equal(z, Player.z, 2);
	}

	[Fact]
	public void FallingBelowTheBoxComesInFromTheTopAndLevelsThreeAndFourWrapTheirOwnWay()
	{
		Start("niveau_1");
		Steps("box sol 0 -0.5 100 1 1 1 sol", "wait 1.5");
		Assert.True(Player.y > 10);
		Assert.Equal(-1, Player.x, 3);
		Start("niveau_3");
		Steps("hold up 10.5");
		Assert.Equal(-3, Find("Plafond route").transform.position.x);
		Start("niveau_4");
		Steps("hold left 10.5");
		Assert.Equal(-15.5f, Player.x, 2);
	}

	[Fact]
	public void HoldingRReloadsTheLevelAndLettingGoEarlyPutsTheViewBack()
	{
		Start("niveau_2");
		Steps("hold r 1");
		// Holding r widens the view past its 60 degrees; releasing before the reload and waiting
		// 0.1 s puts it back.
		Assert.True(Camera.main.fieldOfView > 60);
		Assert.Contains("sound EnigmeValise1", output.ToString());
		Steps("wait 0.1");
		Assert.Equal(60, Camera.main.fieldOfView);
		var player = Find("Main Camera");
		Steps("hold right 1", "hold r 2.7");
		// Only the text after the last EnigmeValise1 sound is searched, so the reload must follow
		// the final hold.
		Assert.Contains("LoadLevel niveau_2", output.ToString().Split("EnigmeValise1")[^1]);
		Assert.NotSame(player, Find("Main Camera"));
		Assert.Equal(0, Player.x);
	}

	[Fact]
	public void LevelTwoWaterStopsWalkingTowardItScrollsAndTheSoundsFollow()
	{
		Start("niveau_2");
		Steps("box eau 1.5 -0.45 0 2 1 2 eau1", "hold right 1");
		Assert.Equal(0, Player.x);
		Assert.True(Find("eau").renderer.material.mainTextureOffset.y < 0);
		Steps("hold left 1");
		Assert.Equal(-3, Player.x, 2);
		Steps("box porte -4.2 -0.4 0 0.4 1 1 mur_porte1", "box eau -5 -0.45 0 1.2 1 1 eau2", "hold left 1");
		Assert.InRange(Player.x, -3.6f, -3.4f);
		Echange_Texture.evolution_dialogue_pnj = 6;
		Steps("box eau 1.5 -0.45 50 2 1 2 eau1", "hold right 12");
		Assert.Equal(7, Echange_Texture.evolution_dialogue_pnj);
		Steps("hold up 4.5");
		Assert.Equal(11, Echange_Texture.evolution_dialogue_pnj);
		Assert.Equal(Player.z, Find("AmbianceOiseaux_est").transform.position.z);
		Assert.Equal(Player.z, Find("AmbianceAutoroute").transform.position.z);
		Assert.True(Find("AmbianceRuisseau").transform.position.z < 8);
	}

	[Fact]
	public void LevelThreeBramblesMakeTheOnesOnThemHopAndBlockTheOthersAndLaddersHold()
	{
		Start("niveau_3");
		Steps("box sol 0 -0.5 0 300 1 300 Ronces_feuillage", "wait 0.2");
		// A floor with the bramble texture lifts the player above rest height within 0.2 s.
		Assert.True(Player.y > 1.05f);
		Steps("box sol 0 -0.5 0 300 1 300 sol", "box ronces 1.5 -0.45 0 2 1 2 Ronces_feuillage", "wait 0.5", "hold right 1");
		Assert.Equal(0, Player.x, 2);
		Steps("box sol 0 -0.5 100 1 1 1 sol", "box echelle -1.2 5 0 1 20 1 Echelle_tronc", "wait 1");
		Assert.Equal(1, Player.y, 1);
		Steps("box echelle -100 5 0 1 20 1 Echelle_tronc", "wait 1.5");
		Assert.Equal(12, Echange_Texture.evolution_dialogue_pnj);
		Assert.NotEqual(0, Find("decor_sol").renderer.material.mainTextureOffset.x);
	}

	[Theory]
	[InlineData("panneau_passagers", -26, 14, 1, 1)]
	[InlineData("panneau_bar", -66, -26, 2, 0)]
	[InlineData("panneau_maintenance", 14, 54, 23, 0)]
	[InlineData("autre", -106, -66, 20, 0)]
	public void LevelFourSignPicksTheWagon(string sign, float low, float high, int dialogue, float volume)
	{
		Start("niveau_4");
		// Cases expecting stage 1 or 2 start at 1; those expecting 20 or 23 start at 19.
		Echange_Texture.evolution_dialogue_pnj = dialogue < 3 ? 1 : 19;
		// The name is quoted for its spaces; the 9-word form reshapes the existing sign object as
		// a solid box whose texture names the wagon.
		Steps("box \"DETECTION TYPE WAGON\" 50 50 50 1 1 1 " + sign, "wait 0.1");
		Assert.InRange(Player.z, low, high);
		Assert.Equal(dialogue, Echange_Texture.evolution_dialogue_pnj);
		Assert.Equal(volume, Find("Sac1").audio.volume);
		Assert.Equal(volume, Find("Sac2").audio.volume);
	}

	[Fact]
	public void LevelFourSacksTakeTurnsAndTheAmbienceFollowsTheWagon()
	{
		Start("niveau_4");
		Steps("box \"DETECTION TYPE WAGON\" 50 50 50 1 1 1 panneau_bar", "wait 4");
		string sounds = output.ToString();
		// Sac1 sounds first, then Sac2, then Sac1 again.
		Assert.True(sounds.IndexOf("on Sac2") > sounds.IndexOf("on Sac1"));
		Assert.True(sounds.LastIndexOf("on Sac1") > sounds.IndexOf("on Sac2"));
		Assert.Equal(1, Find("Ambiance_Bar").audio.volume);
		Assert.Equal(0, Find("Ambiance_Electrique").audio.volume);
	}

	[Theory]
	[InlineData(1, true)]
	[InlineData(5, false)]
	public void LevelFiveEndsInTheMarkedCornerAndTheTitleShowsCredits(int starting, bool timed)
	{
		Start("niveau_5");
		Intro.starting_level = starting;
		Steps("hold right 7.7", "hold down 1.35", "wait 4");
		Assert.True(Find("Ambiance_LHC").transform.position.y > 1);
		Steps("wait 1.7");
		string calls = output.ToString();
		Assert.Contains("ExternalCall kongregate.stats.submit(Level_5_finished, 1)", calls);
		// Only the run begun at level 1 submits a score_time.
		Assert.Equal(timed, calls.Contains("(score_time, "));
		Assert.Contains("ExternalCall kongregate.stats.submit(score_levels, 1)", calls);
		Assert.Equal("niveau_0", Application.loadedLevelName);
		Assert.Equal("Credits", Menu.menu_actuel);
	}

	[Fact]
	public void LevelOneDialogueFollowsWhereThePlayerWalks()
	{
		Start("niveau_1");
		Steps("hold down 1.5");
		Assert.Equal(5, Echange_Texture.evolution_dialogue_pnj);
		Steps("hold left 0.5");
		Assert.Equal(16, Echange_Texture.evolution_dialogue_pnj);
	}
}
