/*
 * Plays Game through batches of commands and checks each batch's last status line against a
 * regular expression. Play reloads GIRIS, then takes its steps in pairs: a batch separated by "; "
 * and the pattern its final status must contain.
 */
using System.Linq;
using Xunit;

// The engine's world is static: each test loads GIRIS and sets the axis and volume it needs.
public class GameTests
{
    /// <summary>
    /// Level clears a horizontal axis left by an earlier test and then enters LEVEL1. Win takes
    /// both mama objects and then the door.
    /// </summary>
    const string Level = "stop; click startbutton", Win = "touch mama; touch mama; touch Finish";

    static void Play(params string[] steps)
    {
        Game.Load("GIRIS");
        for (var i = 0; i < steps.Length; i += 2)
        {
            // Aggregate keeps only the last command's status. Assert.Matches looks for the pattern
            // anywhere in it, which is why ^ and $ are used where the whole line counts.
            Assert.Matches(steps[i + 1], steps[i].Split("; ").Aggregate("", (status, command) => Game.Do(command)));
        }
    }

    /// <summary>
    /// Ten frames reach x 0.83, 5 units a second over 10/60 s; four frames back lose 0.33 and leave
    /// x at 0.5.
    /// </summary>
    [Fact]
    public void Run() => Play($"{Level}; right 10", "0.83 0 right running",
        "left 4", "0.5 0 left running", "stop", "0.5 0 left camera");

    [Fact]
    public void Jump() => Play($"{Level}; jump", "0 0.25 right jumping",
        "jump", "0 0.5 right jumping", "land", "0 0 right camera", "jump", "0 0.25 right jumping");

    [Fact]
    public void Pickups() => Play("click startbutton; touch mama; touch coin; touch coin; touch coin", "Mama: 1 Coin: 3",
        "touch coin", "^cannot touch coin$");

    [Fact]
    public void LevelGoal() => Play($"{Level}; touch Finish", "^cannot touch Finish$",
        "touch mama", "door shut$", "touch mama", "door open$", "touch Finish; right 10", "player 0 0 right .* won$");

    [Fact]
    public void Camera() => Play($"{Level}; left 6", "-0.5 0 left running camera 2.5 0 -10");

    [Fact]
    public void Scenes() => Play("click startbutton", "^LEVEL1", "click nextlevel", "^cannot click nextlevel$",
        $"{Win}; click nextlevel", "^LEVEL2", $"{Win}; click tekrarbuton", "^LEVEL2 .* Mama: 0 Coin: 0 door shut$",
        $"{Win}; click cikisbuton", "^GIRIS", "click ChangueScene; stop 20", "^GIRIS", "stop 20", "^LEVEL1");

    [Fact]
    public void Volume()
    {
        // "loud" fails to parse, so the command is refused.
        Play("slider 1; slider 0", "music off", "slider 0.4", "music on 0.4 slider 0.4", "slider loud", "^cannot slider loud$");
        // After a reload the menu slider still shows the 0.4 set before.
        Play("stop", "slider 0.4$");
    }

    [Fact]
    public void Music()
    {
        Play($"slider 0; click startbutton; {Win}; click cikisbuton", "^GIRIS music off");
        // After returning to GIRIS a second time, exactly one ses is active, and it is
        // ses.instance.
        Assert.Same(ses.instance, UnityEngine.Object.FindObjectsOfType<ses>().Single());
    }
}
