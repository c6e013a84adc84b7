/*
 * Tests for the main menu, level picker, help and quit screens, and loading screen, driven through
 * the test base: Load opens a scene, Click and Escape send input at 800x480 screen coordinates,
 * and Engine.Frame advances one frame. Results are checked through the Drew draw log, Printed
 * message counts, PlayerPrefs and the loaded level name.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The main menu and the loading screen.
/// </summary>
public class MenuTests : GameTest {

	/// <summary>
	/// xUnit builds a new instance for each test, so every test starts on a freshly loaded main
	/// menu.
	/// </summary>
	public MenuTests () {
		Load ("mainMenu");
	}

	[Fact]
	public void PlayThenLevel1GoesThroughTheLoadingScreenToBirdRunner () {
		Click (650, 300);
		Assert.True (Drew ("button level1 120,192,160,144"));
		// (200,260) lies inside the level1 button, which spans x 120..280 and y 192..336.
		Click (200, 260);
		Assert.Equal (1, PlayerPrefs.GetInt ("startLevel"));
		Assert.Equal ("loadingScreen", Application.loadedLevelName);
		// One frame after the loading screen loads, it switches to the stored start level.
		Engine.Frame ();
		Assert.Equal ("birdRunner", Application.loadedLevelName);
	}

	[Fact]
	public void SoundButtonMutesAndANewLaunchStartsMuted () {
		Click (400, 450);
		Assert.True (AudioListener.pause);
		Assert.Equal (1, PlayerPrefs.GetInt ("sound"));
		// Clearing the pause by hand means the check after reloading can only pass if the menu
		// restores mute from the stored "sound" value of 1.
		AudioListener.pause = false;
		Load ("mainMenu");
		Engine.Frame ();
		Assert.True (AudioListener.pause);
		Assert.True (Drew ("button btnSoundOff"));
		Click (400, 450);
		Assert.False (AudioListener.pause);
		Assert.Equal (0, PlayerPrefs.GetInt ("sound"));
	}

	[Fact]
	public void HelpOpensAndEscapeReturnsToTheMenu () {
		Click (240, 450);
		Engine.Frame ();
		Assert.True (Drew ("texture helpScreen 0,0,800,480"));
		Assert.False (Drew ("button btnPlay"));
		Escape ();
		Assert.True (Drew ("button btnPlay"));
		Assert.False (Drew ("texture helpScreen"));
		// Opening help shows no ad, unlike the quit prompt below.
		Assert.Equal (0, Printed ("ad StartApp"));
	}

	[Fact]
	public void MoreGamesOpensTheStorePage () {
		Click (560, 450);
		Assert.Equal (1, Printed ("open https://play.google.com/store/apps/developer?id=Sample%20Studio&hl=en"));
	}

	[Fact]
	public void LockedLevelsLoadNothingUntilUnlockedAndBackReturns () {
		Click (650, 300);
		Assert.True (Drew ("button lock 320,192,160,144"));
		Assert.True (Drew ("button lock 520,192,160,144"));
		// These clicks land on the locked slots at x 320..480 and 520..680.
		Click (400, 260);
		Click (600, 260);
		Engine.Frame ();
		Assert.Equal ("mainMenu", Application.loadedLevelName);
		Click (400, 460);
		Engine.Frame ();
		Assert.True (Drew ("button btnPlay"));
		Assert.False (Drew ("texture levels"));

		PlayerPrefs.SetInt ("level20", 1);
		PlayerPrefs.SetInt ("level30", 1);
		Click (650, 300);
		Assert.True (Drew ("button level3 520,192,160,144"));
		// The middle slot stores startLevel 2 once level20 is set.
		Click (400, 260);
		Assert.Equal (2, PlayerPrefs.GetInt ("startLevel"));
		Assert.Equal ("loadingScreen", Application.loadedLevelName);
	}

	[Fact]
	public void StoredBoolOpensOnTheLevelPickerUntilBack () {
		PlayerPrefs.SetInt ("bool", 1);
		Load ("mainMenu");
		Engine.Frame ();
		Assert.True (Drew ("texture levels"));
		Assert.False (Drew ("button btnPlay"));
		// Back on the level picker also clears the stored flag to 0.
		Click (400, 460);
		Assert.Equal (0, PlayerPrefs.GetInt ("bool"));
	}

	[Fact]
	public void EscapeOpensTheQuitPromptWithOneAdNoReturnsYesQuits () {
		Escape ();
		Engine.Frame ();
		Assert.True (Drew ("texture quitScreen"));
		Assert.Equal (1, Printed ("ad StartApp"));
		Click (520, 260);
		Engine.Frame ();
		Assert.False (Drew ("texture quitScreen"));
		Assert.True (Drew ("button btnPlay"));
		Assert.False (Engine.HasQuit);
		Escape ();
		// Each Escape press prints one more ad, so the count is now 2.
		Assert.Equal (2, Printed ("ad StartApp"));
		Click (280, 260);
		Assert.True (Engine.HasQuit);
	}

	[Theory]
	[InlineData (1, "birdRunner")]
	[InlineData (3, "level3")]
	[InlineData (0, "loadingScreen")]
	public void LoadingScreenShowsItsAdAndLoadsTheStartLevel (int startLevel, string scene) {
		PlayerPrefs.SetInt ("startLevel", startLevel);
		Load ("loadingScreen");
		Engine.Frame ();
		Assert.True (Drew ("texture loading 0,0,800,480"));
		Assert.Equal (1, Printed ("ad Interstitial"));
		Engine.Frame ();
		Assert.Equal (scene, Application.loadedLevelName);
	}
}
