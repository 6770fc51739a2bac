/*
 * Drives the title scene "niveau_0" through scripted waits and key presses, then checks the static
 * menu state in Menu and Intro along with the names of the textures and music clip in use.
 * MainMenuAt gets past the splash and presses down until the wanted entry is highlighted. The
 * three properties read the current foreground texture, the background texture on "CC" and the
 * main camera's clip. Some tests also search the recorded output text for sounds and external
 * calls.
 */
using UnityEngine;
using Xunit;

public class TitleTests : Game
{
	// The main menu, after the splash, with entry n highlighted.
	void MainMenuAt(int n, string langue = "en")
	{
		Start("niveau_0", langue);
		// At 1.9 s the menu is still "Intro" and at 2.1 s it is "Principal", so this wait lands
		// just past the switch.
		Steps("wait 2.1");
		// n must be an entry that pressing down can reach (1 to 8 in these tests), or this loop
		// does not end.
		while (Menu.numero_menu != n)
			Steps("press down");
	}

	static string Foreground { get { return Menu.texture_affichage_menu.name; } }
	static string Background { get { return Find("CC").renderer.material.mainTexture.name; } }
	static string Music { get { return Find("Main Camera").audio.clip.name; } }

	[Fact]
	public void SplashCyclesThenOpensTheMainMenuAtTwoSeconds()
	{
		Start("niveau_0");
		Steps("wait 1");
		// Compared to two decimal places, one second into the splash.
		Assert.Equal(0.75f, Find("Main Camera").audio.volume, 2);
		Steps("wait 0.9");
		Assert.Equal("Intro", Menu.menu_actuel);
		Assert.StartsWith("ENJMIN", Foreground);
		Assert.Equal("Fondperdu1", Background);
		Steps("wait 0.2");
		Assert.Equal("Principal", Menu.menu_actuel);
		Assert.Equal("musique_menu_principal", Music);
	}

	[Fact]
	public void MainMenuMovesAndWrapsBothWaysWithItsArt()
	{
		MainMenuAt(1);
		// Up from entry 1 wraps round to entry 8.
		Steps("press up");
		Assert.Equal(8, Menu.numero_menu);
		Assert.Equal("Ecran titre8_en", Foreground);
		Assert.Equal("Fondperdu8", Background);
		Steps("press s");
		Assert.Equal(1, Menu.numero_menu);
		// From 1, two moves down land on 3.
		Steps("press d", "press right");
		Assert.Equal(3, Menu.numero_menu);
		// There are eight entries, so four steps either way from 3 land on 7 (3,2,1,8,7 or
		// 4,5,6,7). This check holds whichever direction these keys move.
		Steps("press z", "press q", "press a", "press w");
		Assert.Equal(7, Menu.numero_menu);
		Assert.Contains("sound BipMolette on", output.ToString());
	}

	[Fact]
	public void EnterOnEntrySixSwapsTheLanguageOfBothArtSets()
	{
		MainMenuAt(6);
		Steps("press return");
		Assert.Equal("fr", Intro.langue);
		Assert.Equal("Ecran titre6_fr", Foreground);
		// Two ups go from 6 to 4, and return opens the level picker on its first entry. The
		// background keeps the art of entry 4.
		Steps("press up", "press up", "press return");
		Assert.Equal("4b1_fr", Foreground);
		Assert.Equal("Fondperdu4", Background);
		// Up wraps the picker from 1 to 6, and return there goes back to the main menu at 4. Two
		// downs reach 6 again, and return swaps back to English.
		Steps("press up", "press return", "press down", "press down", "press return");
		Assert.Equal("en", Intro.langue);
		Assert.Equal("Ecran titre6_en", Foreground);
	}

	[Fact]
	public void NewGamePlaysTheSlideshowStagesThenLoadsLevelOne()
	{
		MainMenuAt(2);
		Steps("press return");
		Assert.Equal("Intro_images", Menu.menu_actuel);
		Assert.Equal("musique_intro_images", Music);
		// The first slide is still showing at 3.9 s, and the second is showing by 4.1 s.
		Steps("wait 3.9");
		Assert.Equal("Intro1", Foreground);
		Steps("wait 0.2");
		Assert.Equal("Intro2", Foreground);
		Steps("wait 4", "wait 3");
		Assert.Equal(4, Menu.numero_menu);
		Assert.Equal("musique_intro_images_bug", Music);
		Steps("wait 1.5");
		Assert.Equal(5, Menu.numero_menu);
		Steps("wait 2");
		Assert.Equal(6, Menu.numero_menu);
		Steps("wait 1");
		// At 15.6 s the entry flickers among 6 to 8. Each split piece past the first counts one
		// logged sound.
		Assert.InRange(Menu.numero_menu, 6, 8);
		int changes = output.ToString().Split("sound EnigmeValise1").Length - 1;
		Assert.True(changes >= 3, "a sound at each flicker");
		Steps("wait 3.1");
		Assert.Equal("niveau_1", Application.loadedLevelName);
		Assert.Equal(1, Intro.starting_level);
	}

	[Fact]
	public void EnterDuringTheSlideshowLoadsLevelOneAtOnce()
	{
		MainMenuAt(2);
		// Return one second into the slideshow skips the rest of it.
		Steps("press return", "wait 1", "press return");
		Assert.Equal("niveau_1", Application.loadedLevelName);
	}

	[Fact]
	public void LevelPickerWrapsLoadsTheChosenLevelAndReturnsOnEntryFour()
	{
		MainMenuAt(4);
		Steps("press return", "press up");
		Assert.Equal(6, Menu.numero_menu);
		Assert.Equal("4b6_en", Foreground);
		Steps("press down");
		Assert.Equal(1, Menu.numero_menu);
		Steps("press up", "press return");
		Assert.Equal("Principal", Menu.menu_actuel);
		Assert.Equal(4, Menu.numero_menu);
		// Return reopens the picker at 1, and two downs reach 3, which loads "niveau_3".
		Steps("press return", "press down", "press down", "press return");
		Assert.Equal("niveau_3", Application.loadedLevelName);
		Assert.Equal(3, Intro.starting_level);
	}

	[Fact]
	public void CreditsShowOnEntryEightOrAtTheEndAndLeaveOnEntryEight()
	{
		MainMenuAt(8);
		Steps("press return");
		Assert.Equal("Credits", Menu.menu_actuel);
		Assert.Equal("Credits", Foreground);
		Assert.Equal("Fondperdu0", Background);
		Assert.Equal("musique_credits", Music);
		// One s press leaves the credits with entry 8 still highlighted.
		Steps("press s");
		Assert.Equal("Principal", Menu.menu_actuel);
		Assert.Equal(8, Menu.numero_menu);
		// Setting findujeu opens the credits within 0.1 s and resets the flag to 0, so it triggers
		// once.
		Intro.findujeu = 1;
		Steps("wait 0.1");
		Assert.Equal("Credits", Menu.menu_actuel);
		Assert.Equal(0, Intro.findujeu);
	}

	[Fact]
	public void BackFromALevelTheScoresGoOutOnceAndTheRunIsReset()
	{
		Start("niveau_0");
		// A level other than niveau_0, set before the first frame, stands for returning from play.
		Intro.level = "niveau_5";
		Intro.score_levels = 2;
		Intro.starting_level = 1;
		Steps("wait 1");
		string calls = output.ToString();
		Assert.Contains("ExternalCall kongregate.stats.submit(score_switches, 0)", calls);
		Assert.Contains("ExternalCall kongregate.stats.submit(score_levels, 2)", calls);
		// Exactly two external calls are made, including score_switches, which is submitted as 0
		// even though it is not set here.
		Assert.Equal(2, calls.Split("ExternalCall").Length - 1);
		Assert.Equal("niveau_0", Intro.level);
		Assert.Equal(0, Intro.starting_level + Intro.score_levels);
	}

	[Fact]
	public void GameKeysOrAClickLockTheCursorAndEscapeFreesIt()
	{
		Start("niveau_0");
		Steps("press escape");
		Assert.False(Screen.lockCursor);
		Steps("press \"mouse 0\"");
		Assert.True(Screen.lockCursor);
		// Escape releases the cursor, and a game key such as return locks and hides it again.
		Steps("press escape", "press return");
		Assert.True(Screen.lockCursor && !Screen.showCursor);
	}
}
