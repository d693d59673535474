/*
 * Each test plays the game through the host's Scene helpers, with no engine running. Scene.Load
 * builds a new scene, Scene.Frame stands in for a click, and invoking a button's onClick stands in
 * for a press. The tests then check the text shown, the counters, the camera position and which of
 * mousetouch's objects are active. Answer puts the three steps of a visit in their needed order:
 * go to the planet, play its phrase, then answer with a home phrase.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

// The scene and the scripts' caches are static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test plays the game in a new scene, as the example joins it.</summary>
public class GameTests
{
    /// <summary>
    /// The text expected when a home phrase is played with nothing pending, both at the start and
    /// after return.
    /// </summary>
    const string Rest = "I know you like the sound of your own voice, but give it a rest man!";
    /// <summary>
    /// The text after a result is checked only by its opening, with StartsWith, so any one of these
    /// openings passes.
    /// </summary>
    static readonly string[] WaterPraises = { "My mother used to tell me", "Let me relate this in a limerick", "I wrote a poem" };
    static readonly string[] WoodScoldings = { "Knowing Beethoven was deaf", "Not having sticks or stones", "You apparently told them" };

    /// <summary>
    /// xUnit makes a new instance for each test, so these initializers run once per test. Load
    /// destroys the old scene first, and only after that can Instance find the new panel.
    /// </summary>
    readonly mousetouch game = Scene.Load();
    readonly ModalPanel panel = ModalPanel.Instance();

    string Text => panel.homeDisplayText.text;

    /// <summary>
    /// Reads a public Button field of ModalPanel by name; a misspelt name makes GetField return
    /// null and the call throws.
    /// </summary>
    Button Button(string field) => (Button)typeof(ModalPanel).GetField(field).GetValue(panel);

    /// <summary>Visits the planet, plays its phrase at position note and answers with the home phrase at position answer.</summary>
    void Answer(string planet, int note, int answer)
    {
        Scene.Frame(planet);
        // For example, Answer("Water", 3, 3) presses waterSoundButton3 and then homeSoundButton3.
        Button(planet.ToLower() + "SoundButton" + note).onClick.Invoke();
        Button("homeSoundButton" + answer).onClick.Invoke();
    }

    [Fact]
    public void StartShowsTheOpeningTextAndAHomePhraseWithNothingPendingCountsNothing()
    {
        Assert.Equal("Well, hopefully talking to the planet leaders isn't too scary...", Text);
        panel.homeSoundButton1.onClick.Invoke();
        Assert.Equal(Rest, Text);
        Assert.Equal(0, game.winCounter + game.waterLossCounter + game.woodLossCounter + game.ironLossCounter
                        + game.earthLossCounter + game.fireLossCounter);
    }

    [Fact]
    public void ClickingAPlanetVisitsItAndAClickOnEmptySpaceChangesNothing()
    {
        // Each view is its planet's position raised by 2 and moved 5 back on z: Water at (2, -1,
        // -8) gives (2, 1, -13).
        foreach ((string planet, Vector3 view) in new[] { ("Water", new Vector3(2, 1, -13)), ("Wood", new Vector3(14, 1, -4)),
                     ("Iron", new Vector3(-1, 1, 6)), ("Earth", new Vector3(-7, 1, -4)), ("Fire", new Vector3(7, 1, 6)) })
        {
            string lower = planet.ToLower();
            Scene.Frame(planet);
            Assert.Equal(planet, game.currWorld);
            Assert.Equal(new[] { lower + "Char", lower + "Resource" }, Scene.Shown(game));
            Assert.Equal(view, Camera.main.transform.position);
            for (int note = 1; note <= 4; note++)
            {
                Button(lower + "SoundButton" + note).onClick.Invoke();
                Assert.Equal(note, game.lastNote);
            }
        }

        // No GameObject has this name, so the pointer goes to (0, 100, 0) and hits nothing; the
        // Fire visit from the last loop pass stays.
        Scene.Frame("empty space");
        Assert.Equal("Fire", game.currWorld);
        Assert.Equal(new[] { "fireChar", "fireResource" }, Scene.Shown(game));
        Assert.Equal(new Vector3(7, 1, 6), Camera.main.transform.position);
    }

    [Fact]
    public void APlanetPhrasePlaysItsClipAndIsRemembered()
    {
        Scene.Frame("Water");
        // Output is redirected to catch the line that AudioSource.PlayOneShot writes, and restored
        // in finally so later tests still print.
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try { panel.waterSoundButton3.onClick.Invoke(); }
        finally { Console.SetOut(console); }
        Assert.Equal("plays waterSound4", output.ToString().Trim());
        Assert.Equal(3, game.lastNote);
    }

    [Fact]
    public void TheMatchingHomePhraseWinsThePlanetAndAWrongOneFailsIt()
    {
        Answer("Water", 3, 3);
        Assert.Contains("successWaterChar", Scene.Shown(game));
        Assert.Equal(1, game.winCounter);
        Assert.Contains(WaterPraises, praise => Text.StartsWith(praise));

        Answer("Wood", 1, 2);
        Assert.DoesNotContain("successWoodChar", Scene.Shown(game));
        Assert.Equal(1, game.winCounter);
        Assert.Contains(WoodScoldings, scolding => Text.StartsWith(scolding));
        Assert.Equal(1, game.woodLossCounter);
        Assert.Equal(0, game.waterLossCounter + game.ironLossCounter + game.earthLossCounter + game.fireLossCounter);
    }

    [Fact]
    public void TheFifthWinWinsTheGame()
    {
        // Each visit plays phrase 2 and answers with home phrase 2, so four wins fall short of the
        // game and the Fire visit makes the fifth.
        foreach (string planet in new[] { "Water", "Wood", "Iron", "Earth" }) Answer(planet, 2, 2);
        Assert.NotEqual("You have WON the game!", Text);
        Assert.DoesNotContain("winScreen", Scene.Shown(game));

        Answer("Fire", 2, 2);
        Assert.Equal("You have WON the game!", Text);
        Assert.Contains("winScreen", Scene.Shown(game));
    }

    [Fact]
    public void TheFourthFailureOnOnePlanetLosesTheGame()
    {
        // Three rounds leave Water and Wood with three failures each, six in all, and the game is
        // not lost; the next Water failure, its fourth, loses it.
        for (int i = 0; i < 3; i++)
        {
            Answer("Water", 1, 2);
            Answer("Wood", 4, 3);
        }
        Assert.NotEqual("You have LOST the game!", Text);
        Assert.DoesNotContain("loseScreen", Scene.Shown(game));

        Answer("Water", 1, 2);
        Assert.Equal("You have LOST the game!", Text);
        Assert.Contains("loseScreen", Scene.Shown(game));
    }

    [Fact]
    public void ReturnGoesHomeAndClearsThePhrase()
    {
        Scene.Frame("Water");
        panel.waterSoundButton1.onClick.Invoke();
        panel.returnButton.onClick.Invoke();
        Assert.Equal("Home", game.currWorld);
        Assert.Equal(new Vector3(0, 3, -18), Camera.main.transform.position);
        Assert.Empty(Scene.Shown(game));

        panel.homeSoundButton1.onClick.Invoke();
        Assert.Equal(Rest, Text);
    }

    [Fact]
    public void WithThePanelDestroyedInstanceReportsItAndReturnsNull()
    {
        // Once destroyed, the panel's GameObject leaves the scene, and the test expects Instance
        // to return null and write the message to standard error.
        Object.Destroy(panel.gameObject);
        TextWriter console = Console.Error;
        StringWriter error = new StringWriter();
        Console.SetError(error);
        try { Assert.Null(ModalPanel.Instance()); }
        finally { Console.SetError(console); }
        Assert.Equal("There needs to be one active ModalPanel script on a GameObject in your scene.", error.ToString().Trim());
    }
}
