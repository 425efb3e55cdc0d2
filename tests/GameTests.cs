// What the game does, played with the example's scenes and commands on the stand-in engine.
// Engine state is shared, so the tests stay in this one class, which xunit runs one test at a time.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests {
	/// <summary>
	/// xunit builds a new instance for each test, so every test begins in a fresh world at the
	/// menu. Static fields of the scripts are not reset by this.
	/// </summary>
	public GameTests() { Game.Start(); }

	/// <summary>
	/// Each line runs the same way as one line of standard input in Game.Main.
	/// </summary>
	static void Play(params string[] lines) { foreach (string line in lines) Game.Play(line); }

	static T Get<T>(string name) where T : Component { return Game.Find(name).GetComponent<T>(); }

	/// <summary>
	/// The player's life value, read from the PollutionBar on "Vie".
	/// </summary>
	static float Vie { get { return Get<PollutionBar>("Vie").actualLife; } }

	// With the neutral weapon, which leaves Vie as it is.
	static void ToLevel1() { Play("click menu START_GAME", "enter goutte Arme2", "press e", "enter goutte passage"); }

	[Fact]
	public void MenuStartsOrQuitsTheGame() {
		// Quit only clears Engine.playing. Start must be called again because Begin sets it back
		// to true.
		Play("click menu QUIT_GAME");
		Assert.False(Engine.playing);
		Game.Start();
		Play("click menu START_GAME");
		Assert.NotNull(Game.Find("goutte"));
		Assert.Null(Game.Find("menu"));
	}

	[Fact]
	public void MusicPlaysWhenTheWeaponRoomStarts() {
		var output = new StringWriter();
		// The output is captured because AudioSource.Play in the stub reports itself by writing to
		// the console.
		Console.SetOut(output);
		// "wait 0.25" is one frame, which calls Start on the new scene's scripts.
		Play("click menu START_GAME", "wait 0.25");
		Assert.Contains("AudioSource goutte plays", output.ToString());
	}

	[Fact]
	public void AWeaponShowsItsBoxAndTheHeldOneItsName() {
		Play("click menu START_GAME", "enter goutte Arme2");
		// Engine.drawn keeps only the texts of the last frame's OnGUI. This is why leaving Arme2
		// removes its box in the next assertions.
		Assert.Contains("Pistolet a eau: \nUn pistolet en plastique\nPrendre 'E'", Engine.drawn);
		Assert.Contains("Degats: +++\n\nTemperature: 0°C\n\nPollution: Moyenne", Engine.drawn);
		Assert.Contains("Bulle", Engine.drawn);
		Play("exit goutte Arme2", "enter goutte Arme3");
		Assert.Contains("Degats: ++++\n\nTemperature: +1°C\n\nPollution: Forte", Engine.drawn);
		Assert.DoesNotContain("Pistolet a eau: \nUn pistolet en plastique\nPrendre 'E'", Engine.drawn);
	}

	[Fact]
	public void TakingAWeaponSwapsItWithTheHeldOne() {
		// Pressing e before touching a weapon leaves Arme0 held and the passage closed.
		Play("click menu START_GAME", "press e");
		Assert.False(Game.Find("passage").activeSelf);
		Assert.Equal("armactuelle", Game.Find("Arme0").tag);
		Play("enter goutte Arme3", "press e");
		Assert.Equal("armactuelle", Game.Find("Arme3").tag);
		Assert.Equal("Pos3", Game.Find("Arme0").tag);
		// The swap also swaps slots: Arme0 moves to x 3 and Arme3 to x 0.
		Assert.Equal(3, Game.Find("Arme0").transform.position.x);
		Assert.Equal(0, Game.Find("Arme3").transform.position.x);
		Assert.True(Game.Find("polluant").activeSelf);
		Assert.True(Game.Find("passage").activeSelf);
		Assert.Equal("pollu", Get<loadLevel>("passage").nom);
		Play("exit goutte Arme3", "enter goutte Arme1", "press joystick button 2");
		Assert.True(Game.Find("eco").activeSelf);
		Assert.False(Game.Find("polluant").activeSelf);
		Assert.Equal("eco", Get<loadLevel>("passage").nom);
		Play("exit goutte Arme1", "enter goutte Arme2", "press e", "enter goutte passage");
		// Arme2's temperature is 0, so going through the passage leaves Vie at 0.
		Assert.Equal(0, Vie);
	}

	[Fact]
	public void ThePassageOpensWithAWeaponAndLeadsToLevel1() {
		Play("click menu START_GAME", "enter goutte passage");
		Assert.NotNull(Game.Find("Arme1"));
		Play("enter goutte Arme1", "press e", "enter goutte passage");
		// Arme1 has temperature -1, and Vie ends at -10 after the passage.
		Assert.Equal(-10, Vie);
		Assert.NotNull(Game.Find("boss"));
	}

	[Fact]
	public void VieFillsItsBarAndAtHundredRaisesTheTemperature() {
		Play("click menu START_GAME");
		// The int is passed as the message's argument, and the Frame that follows lets Update and
		// OnGUI react.
		Game.Find("Vie").SendMessage("UpPollution", 90);
		Engine.Frame();
		Assert.Equal(4.5f, Get<Image>("Vie").rectTransform.sizeDelta.x);
		Game.Find("Vie").SendMessage("UpPollution", 10);
		Engine.Frame();
		Assert.Equal(0, Vie);
		Assert.Equal(26, Get<TemperatureBar>("Vietemp").actualLife);
		Assert.Contains("+ 1°C", Engine.drawn);
	}

	[Fact]
	public void VietempShowsADegreeDownForThreeSeconds() {
		Play("click menu START_GAME", "click Vietemp DownTemperature");
		Assert.Equal(1.2f, Get<Image>("Vietemp").rectTransform.sizeDelta.x);
		Assert.Contains("- 1°C", Engine.drawn);
		// From the click, 11 more frames keep the label, and the 12th frame removes it. That is 3
		// seconds of engine time at 0.25 per frame.
		Play("wait 2.75");
		Assert.Contains("- 1°C", Engine.drawn);
		Play("wait 0.25");
		Assert.DoesNotContain("- 1°C", Engine.drawn);
	}

	[Fact]
	public void ProgressBarsTakePollutionFromObjectsAndTheButton() {
		Play("click menu START_GAME", "click Progress_Bars trouver_objet pollu");
		var bars = Get<Progress_Bars>("Progress_Bars");
		Assert.Equal(10, bars.pollutionValue);
		Play("click Progress_Bars trouver_objet eco", "click Progress_Bars PushButton");
		Assert.Equal(10, bars.pollutionValue);
		// Together with the earlier push, this makes ten pushes in all. The pollution goes back to
		// 0 and the temperature rises by 1.
		for (int i = 0; i < 9; i++) Play("click Progress_Bars PushButton");
		Assert.Equal(0, bars.pollutionValue);
		Assert.Equal(1, bars.temperatureValue);
		Assert.Contains("+ 1°C", Engine.drawn);
		Play("wait 3");
		Assert.DoesNotContain("+ 1°C", Engine.drawn);
	}

	[Fact]
	public void AShotShowsForHalfASecondAndHurtsOnlyEnemies() {
		ToLevel1();
		Play("press f");
		Assert.True(Game.Find("munition").activeSelf && Game.Find("feu").activeSelf);
		Play("enter munition boss", "enter munition pics");
		// One hit takes the boss to 48. Hitting "pics" leaves Vie unchanged, because the shot is
		// not the player.
		Assert.Equal(48, Get<boss1>("boss").vie);
		Assert.Equal(0, Vie);
		Assert.False(Game.Find("munition").activeSelf || Game.Find("feu").activeSelf);
	}

	[Fact]
	public void TheBossShootsAfterThreeSecondsAndDiesAtZero() {
		ToLevel1();
		// "wait 3" is 12 frames with bullet1 still hidden. It shows within the next second and
		// hides again within the one after.
		Play("wait 3");
		Assert.False(Game.Find("bullet1").activeSelf);
		Play("wait 1");
		Assert.True(Game.Find("bullet1").activeSelf);
		Play("wait 1");
		Assert.False(Game.Find("bullet1").activeSelf);
		Get<boss1>("boss").vie = 0;
		Play("wait 3");
		Assert.NotNull(Game.Find("goutte"));
		// The boss's death takes one frame past 3 seconds before it loads the menu, which then
		// destroys even the kept objects.
		Play("wait 0.25");
		Assert.NotNull(Game.Find("menu"));
		Assert.Null(Game.Find("goutte"));
	}

	[Fact]
	public void TheBossHidesWhileThePlayerIsInItsZone() {
		ToLevel1();
		// Trigger sends "exit" only on the "exit" command, so the player stays inside the zone
		// through both waits.
		Play("enter goutte zone", "wait 1");
		Assert.True(Game.Find("boss").activeSelf);
		Play("wait 1");
		Assert.False(Game.Find("boss").activeSelf);
		Play("exit goutte zone", "wait 1");
		Assert.True(Game.Find("boss").activeSelf);
	}

	[Fact]
	public void KillzonesRaiseVie() {
		ToLevel1();
		Play("enter goutte pics");
		Assert.Equal(10, Vie);
		// The bullet must be shown before it can hurt, because Engine.Trigger ignores inactive
		// objects.
		Play("wait 3.5", "enter goutte bullet1");
		Assert.Equal(20, Vie);
	}

	[Fact]
	public void ScoreShowsThePieces() {
		// Score.pieces is static and survives Game.Start, so it is set back to 0 so that it does
		// not leak into other tests.
		Score.pieces = 3;
		Play("click menu START_GAME", "wait 0.25");
		Score.pieces = 0;
		Assert.Contains("score : 3", Engine.drawn);
	}

	[Fact]
	public void ThePlayersMenuButtonLoadsTheMenu() {
		// "click goutte" sends the message to every MonoBehaviour on the player object.
		Play("click menu START_GAME", "click goutte MENUUUUUUUUUUUUU");
		Assert.NotNull(Game.Find("menu"));
	}

	[Fact]
	public void OnlyKeptObjectsFollowThePlayerToLevel1() {
		Play("click menu START_GAME", "enter goutte Arme3", "press e", "enter goutte passage");
		// Arme3 has temperature 1, which gives 10. The assertions below check that kept objects
		// survive the load while plain ones are destroyed.
		Assert.Equal(10, Vie);
		foreach (string name in new[] { "goutte", "munition", "Vie", "Vietemp", "Progress_Bars", "Score" }) Assert.NotNull(Game.Find(name));
		Assert.Null(Game.Find("Arme3"));
		Assert.Null(Game.Find("passage"));
	}
}
