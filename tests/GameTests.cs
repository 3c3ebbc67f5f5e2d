/*
 * A test for each feature, through the example's scene and the ads classes as the game joins them.
 */
using System.Linq;
using AdsSdk;
using GoogleMobileAds.Api;
using Xunit;

public class GameTests
{
	/// <summary>
	/// This is the start of the line that Run prints for the banner. It is checked with Contains,
	/// so the format after the id does not matter.
	/// </summary>
	private const string Banner = "ad ca-app-pub-0000000000000000/1111111111";

	/// <summary>
	/// Load resets the scene and the ads each time, so every test starts fresh. Only the screen
	/// from the last command is returned.
	/// </summary>
	private static string Play(params string[] commands)
	{
		Program.Load();
		string screen = "";
		foreach (string command in commands)
		{
			screen = Program.Run(command);
		}
		return screen;
	}

	[Fact]
	public void ButtonsDropAtMostFifteenOfAKindAndResetClearsThem()
	{
		// Sixteen taps, each one frame, on one spot, then one tap on another. Only fifteen Dado_6
		// clones may stand at the spawn point, and the second spot must give a Dado_20.
		string screen = Play(Enumerable.Repeat("tap 270 570", 16).Concat(new[] { "tap 570 570" }).ToArray());
		Assert.Equal(15, screen.Split('\n').Count(line => line == "Dado_6(Clone) (0.0, 1.0, 0.0)"));
		Assert.Contains("Dado_20(Clone)", screen);
		Assert.DoesNotContain("Dado", Program.Run("tap 630 570"));
	}

	[Fact]
	public void TiltPushesDiceAndOneThatLeavesComesBackAboveTheCamera()
	{
		// wait 0.1 plays Math.Round(0.1 / 0.02) = 5 frames after the tilt.
		Assert.Contains("Dado_6(Clone) (2.1, 1.0, 4.2)", Play("tap 270 570", "tilt 1 2 0", "wait 0.1"));
		Assert.Contains(", 10.2, ", Program.Run("wait 1"));
	}

	[Fact]
	public void TapOnADieFliesAboveItIgnoringTapsDuringTheMoveAndElsewhereFliesBack()
	{
		// The tap at 700 100 comes while the camera is still moving, so the check after that move
		// shows only the flight above the die.
		Assert.StartsWith("camera (0.0, 6.0, 0.0)", Play("tap 270 570", "wait 0.3", "tap 400 300", "tap 700 100", "wait 0.3"));
		Program.Run("tap 700 100");
		Assert.StartsWith("camera (0.0, 10.0, 0.0)", Program.Run("wait 0.1"));
	}

	[Fact]
	public void InterstitialShowsItselfOnceLoaded()
	{
		// One frame is enough: Run calls Ad.Turn right after Scene.Frame, so a load asked for in
		// that frame is answered before the screen is printed.
		Assert.Contains("ad ca-app-pub-0000000000000000/0000000000", Play("wait 0.02"));
	}

	[Fact]
	public void BannerIsHiddenThirtySecondsThenShownSixty()
	{
		// Times add up to 29.9, 30.1, 89.9 and 90.1 seconds, so the banner must appear between
		// 29.9 and 30.1 and leave between 89.9 and 90.1.
		Assert.DoesNotContain(Banner, Play("wait 29.9"));
		Assert.Contains(Banner, Program.Run("wait 0.2"));
		Assert.Contains(Banner, Program.Run("wait 59.8"));
		Assert.DoesNotContain(Banner, Program.Run("wait 0.2"));
	}

	[Fact]
	public void FailedLoadTellsWhyAndNotLoaded()
	{
		BannerView banner = new BannerView("no-such-unit", AdSize.SmartBanner, AdPosition.Bottom);
		string why = null;
		banner.AdLoaded += (sender, args) => { why = "loaded"; };
		banner.AdFailedToLoad += (sender, args) => { why = args.Message; };
		banner.LoadAd(new AdRequest.Builder().Build());
		Ad.Turn();
		Assert.Contains("no-such-unit", why);
	}
}
