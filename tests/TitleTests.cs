using UnityEngine;
using Xunit;

public class TitleTests : Game
{
	[Fact]
	public void SplashCyclesThenOpensTheMainMenuAtTwoSeconds()
	{
		Start("niveau_0");
		Steps("wait 1");
		Assert.Equal(0.75f, Find("Main Camera").audio.volume, 2);
		Steps("wait 0.9");
		Assert.Equal("Intro", Menu.menu_actuel);
		Assert.StartsWith("ENJMIN", Menu.texture_affichage_menu.name);
		Assert.Equal("Fondperdu1", Find("CC").renderer.material.mainTexture.name);
		Steps("wait 0.2");
		Assert.Equal("Principal", Menu.menu_actuel);
		Assert.Equal("musique_menu_principal", Find("Main Camera").audio.clip.name);
	}
}
