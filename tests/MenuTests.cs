using System;
using System.Diagnostics;
using System.Linq;
using Xunit;

public class MenuTests {

	// Runs the built program as a user does, with these lines, split at "; ", on its standard input.
	static string[] Run(string input)
	{
		var process = Process.Start(new ProcessStartInfo("dotnet", AppContext.BaseDirectory + "WordSearch.dll") { RedirectStandardInput = true, RedirectStandardOutput = true });
		process.StandardInput.Write(input.Replace("; ", "\n") + "\n");
		process.StandardInput.Close();
		return process.StandardOutput.ReadToEnd().Split('\n', StringSplitOptions.RemoveEmptyEntries);
	}

	static string[] States(string input) => Run(input).Where(l => l.StartsWith("title")).ToArray();

	const string ToCategory = "AtTitle_PlayClick; wait 2; AtLevel_NextClick; wait 2";
	const string ToGame = ToCategory + "; AtCategory_ItemClick; wait 2";

	[Fact]
	public void Play()
	{
		Assert.StartsWith("title -500 level 0 category 500 menu -500 | Easy* Medium Hard Classic* Timed Sequential | difficulty 0 mode 0", States("AtTitle_PlayClick; wait 2")[^1]);
	}

	[Fact]
	public void Pick()
	{
		var states = States("AtTitle_PlayClick; AtLevel_DifficultyClick 2; AtLevel_GameModeClick 1; AtLevel_GameModeClick 7");
		Assert.Contains("Hard* Classic Timed* Sequential | difficulty 2 mode 1", states[2]);
		Assert.Contains("Hard* Classic Timed*", states[3]);
	}

	[Fact]
	public void Next()
	{
		var output = Run("AtLevel_NextClick; wait 2");
		Assert.Contains("Please Select!!", output);
		Assert.StartsWith("title 0 level 500 category 500", output[^1]);
		Assert.StartsWith("title -500 level -500 category 0", States(ToCategory)[^1]);
	}

	[Fact]
	public void Back()
	{
		Assert.StartsWith("title 0 level 500 category 500", States("AtTitle_PlayClick; wait 2; AtLevel_BackClick; wait 2")[^1]);
	}

	[Fact]
	public void CategoryItem()
	{
		var output = Run(ToGame);
		Assert.StartsWith("title -500 level -500 category -500", output[^1]);
		Assert.Contains("ads: banner shown", output);
		Assert.Contains("ads: interstitial shown", output);
	}

	[Fact]
	public void BackFromTheGame()
	{
		Assert.StartsWith("title -500 level 0 category 500", States(ToGame + "; ShowGameLevel; wait 2")[^1]);
		var states = States(ToGame + "; ShowGameTitle; wait 3; " + ToCategory);
		Assert.StartsWith("title 0 level 500 category 500", states[7]);
		Assert.StartsWith("title -500 level -500 category 0", states[^1]);
	}

	[Fact]
	public void GoToPlayStore()
	{
		Assert.StartsWith("open https://play.google.com/store/apps/developer?id=", Run("GoToPlayStore")[^2]);
	}

	[Fact]
	public void TitleImages()
	{
		var states = States("wait 1; wait 1; wait 20.5");
		Assert.Equal(["1.20 character 5.0", "1.00 character 10.0", "1.00 character 0.0"], states.Select(s => s.Split("play ")[1]));
	}

	[Fact]
	public void SideMenu()
	{
		var states = States("ToggleClick; wait 2; ToggleClick; wait 0.5; ToggleClick; wait 2; ToggleClick; wait 2; CloseMenu; wait 0.5; ToggleClick; wait 2");
		Assert.Equal(["0", "-500", "0", "-500"], new[] { 1, 5, 7, 11 }.Select(i => states[i].Split(' ')[7]));
	}

	[Fact]
	public void BackKey()
	{
		var output = Run("ToggleClick; wait 2; Escape; wait 2; Escape; wait 1");
		Assert.Contains("menu -500", output[^3]);
		Assert.Equal(["ads: interstitial shown", "quit"], output[^2..]);
	}

	[Fact]
	public void InterstitialAds()
	{
		var output = Run("LoadAds; ShowAds" + string.Concat(Enumerable.Repeat("; StartAds", 40)));
		Assert.Contains("ads: interstitial loaded", output);
		Assert.Contains("ads: interstitial shown", output);
		Assert.InRange(output.Count(l => l == "ads: interstitial started"), 1, 39);
	}

	[Fact]
	public void RandomSound()
	{
		var played = Run(string.Join("; ", Enumerable.Repeat("PlayTheSound", 30))).Where(l => l.StartsWith("play Sound")).ToArray();
		Assert.Equal(30, played.Length);
		Assert.Equal(["play Sound1", "play Sound2", "play Sound3"], played.Distinct().Order());
	}
}
