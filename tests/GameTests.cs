/*
 * Drives the whole game through Program.Main: run feeds typed commands as console input and
 * captures the printed transcript, which each test checks. Clicks and drags take world
 * coordinates, so the constants name positions as Program lays them out.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

// One class: the engine's state is static.
public class GameTests {
	/// <summary>
	/// Boy and Girl press Play at the centre and then that child's button on the level screen.
	/// </summary>
	const string Boy="click 0 0\nclick 0 2.5\n", Girl="click 0 0\nclick 2 2.5\n", Pause="click -3.5 2.5\n";

	static string run(string commands, int lang=0) {
		var o=new StringWriter();
		// Set before Main, so the language no longer depends on the LANG variable.
		Localization.instance.lang=lang;
		Console.SetIn(new StringReader(commands));
		Console.SetOut(o);
		Program.Main();
		return o.ToString();
	}

	// The right tool onto each ailment
	static string treat(int first, int count) =>
		string.Concat(Enumerable.Range(first, count).Select(m => $"drag {(m<11 ? m : m-11)%3-3} -2.5 {m%7-3.5} {1.5-m/7}\n"));

	[Fact]
	public void MenuPlaysMusicAndQuits() {
		var o=run("look\nclick 0 -1.5\nback\n");
		Assert.StartsWith("scene Menu\nsound Music doctorandsurgery\nTitle 0 2 Doctor\n", o);
		Assert.EndsWith("DownSnd\nsound UpSnd\nscene Settings is not in the build\nquit\n", o);
	}

	[Fact]
	public void ChineseShowsTheLogo() => Assert.Contains("doctorandsurgery\nLogo 0 2\nPlayBtn", run("look\n", 2));

	[Fact]
	public void LevelScreen() {
		var o=run("click 0 0\nlook\nclick -3.5 2.5\nclick 0 0\nclick -3 1.3\nlook\n");
		Assert.Contains("Label -3 1.2874999 1\nTile -1", o);
		Assert.Contains(" 16\nsound DownSnd\nsound UpSnd\nscene Menu\n", o);
		Assert.Contains("BoySprite -2 1\nGirlSprite", o);
	}

	[Fact]
	public void LockedTileDoesNothing() => Assert.EndsWith("Levels\nscene Menu\nsound Music doctorandsurgery\n", run("click 0 0\nclick -1 1.3\nback\n"));

	[Fact]
	public void ResizeMovesTheTiles() => Assert.Contains("Label -6 1.2874999 1\nTile -2", run("click 0 0\nresize 1600 600\nlook\n"));

	[Fact]
	public void TreatingTheBoyWinsOnce() {
		var o=run(Boy+"look\n"+treat(0, 11));
		Assert.Contains("BoySprite -2 1\nButtonTabBoy", o);
		Assert.EndsWith("log 10\nsound TreatSnd\nlog 11\nsound TreatSnd\nsound Win\nfull-screen banner\n", o);
	}

	[Fact]
	public void WrongToolTreatsNothing() =>
		Assert.Contains("Game\nPauseBtn -3.5 2.5\nTool1Btn -3 -2.5\nTool1 6 -2.5\nTool2Btn -2 -2.5\nTool2 7", run(Boy+"drag -2 -2.5 -3.5 1.5\nlook\n"));

	[Fact]
	public void PauseHoldsTheToolsUntilResumed() {
		var o=run(Girl+Pause+"look\n"+treat(11, 1)+"click -1 -1.5\nlook\n"+Pause+"back\n"+treat(11, 1));
		// Cuts the transcript where a look after a click sound first shows the pause button
		// without alpha, so the asserts below see only the paused part.
		var paused=o[..o.IndexOf("UpSnd\nPauseBtn -3.5 2.5\n")];
		Assert.Contains("banner\nPauseBtn -3.5 2.5 alpha 0\n", paused);
		Assert.Contains("PauseBack 0 0 alpha 0.5\nText 0 1 Pause\n", paused);
		Assert.DoesNotContain("log", paused);
		Assert.EndsWith("banner\nlog 1\nsound TreatSnd\n", o);
	}

	[Fact]
	public void PauseButtonLeadsToLevelsAfterTheWin() =>
		Assert.EndsWith("Win\nfull-screen banner\nsound DownSnd\nsound UpSnd\nscene Levels\n", run(Girl+treat(11, 3)+Pause));
}
