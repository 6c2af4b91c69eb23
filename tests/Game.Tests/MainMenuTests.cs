using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MainMenuTests : GameTest
{
	static void StartMenu()
	{
		Host.SetScene("MainScreen");
		Host.Place("Inventory", "Item Database", typeof(ItemDatabase), typeof(Inventory));
		Place("Canvas", typeof(ButMenu));
		Place("Fon", typeof(BlackIn));
		Host.Frame();
	}

	[Fact]
	public void LanguageThenNewGameFadesAndLoadsTheFirstGlade()
	{
		StartMenu();
		Assert.Equal("englangMain", GameObject.Find("SettingsBut").GetComponent<Image>().sprite.name);

		Host.Call("Canvas", "SettBut", null);
		Assert.Equal(1, Inventory.lang);
		Assert.Equal(1, PlayerPrefs.GetInt("lang"));
		Assert.Equal("ruslangMain", GameObject.Find("SettingsBut").GetComponent<Image>().sprite.name);

		Host.Call("Canvas", "StartBut", null);
		Host.Wait(1);
		Assert.True(Inventory.mainmenu);
		Assert.Equal(1, Application.loadedLevel);
	}
}
