using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : World
{
	[Fact]
	public void FirstRunNamesTheFirstPlayerAndRefusesTooShortAName()
	{
		var panel = Obj("PanelFirstInput");
		panel.SetActive(false);
		var input = Add<InputField>("InputFieldFirstInput", panel);
		var ok = Add<firstInputBtnOk>("ButtonOk", panel);
		ok.inputText = input;
		var vars = Add<Vars>("Vars");
		vars.firstInputObj = panel;
		vars.inputFieldFirstInput = input.gameObject;
		Engine.Step();
		Assert.True(panel.activeSelf);
		Assert.True(input.isFocused);

		input.text = "A";
		ok.clickMe();
		input.text = "Al";
		Engine.ReleaseKey(KeyCode.Return);
		Engine.Step();
		Assert.Empty(Vars.playerName);

		input.text = "Mila";
		Engine.ReleaseKey(KeyCode.Return);
		Engine.Step();
		Assert.False(panel.activeSelf);
		Assert.Equal(new[] { "Player 0", "Mila" }, Vars.playerName);
		Assert.Equal("Mila", PlayerPrefs.GetString("PlayerName_1"));
		Assert.Equal(1, PlayerPrefs.GetInt("cPlayer"));
		Assert.Equal(1, PlayerPrefs.GetInt("noPlayers"));
	}
}
