/*
 * A single theory covers thirteen levels, and each row gives the saved level, any steps needed
 * before the exit, the scene and saved level expected after it, and a sound that must have played,
 * or null.
 */
using Xunit;

/// <summary>The levels whose way out is a tap (after one step at most): a tap while paused is ignored.</summary>
public class PlainExitTests : GameTest
{
    [Theory]
    [InlineData(5, "tap Doors; wait 0.6", "6BasementOutside", 6, "sound Source5Scene Audio/Sound/CknockDoors")]
    [InlineData(6, "", "7BasementEnter", 7, null)]
    [InlineData(7, "", "8BasementScene", 8, null)]
    [InlineData(9, "wait 2.1", "10BasementLock", 10, null)]
    [InlineData(12, "", "13Room1", 13, null)]
    [InlineData(14, "", "14HallNight", 15, null)]
    [InlineData(17, "", "17GirlsRoom", 18, null)]
    [InlineData(19, "", "18TVRoom", 20, null)]
    [InlineData(21, "tap Spider; wait 0.6", "19Library", 22, "sound Source18I Audio/Sound/Revolver")]
    [InlineData(25, "", "23Stair3", 26, null)]
    [InlineData(26, "", "24DoorRock", 27, null)]
    [InlineData(311, "", "28RockClock", 30, null)]
    [InlineData(40, "", "39Attic", 41, null)]
    public void AWayOutTappedWhilePausedIsIgnored(int level, string before, string next, int nextLevel, string sound)
    {
        Enter(level);
        if (before != "") Run(before);
        // NextLevel is tapped while the game is paused and Resum is clicked afterwards, so 2.5
        // seconds later the old scene must still be loaded.
        Run("tap Pause; tap NextLevel; click Resum; wait 2.5");
        Assert.NotEqual(next, P.Scene);
        Run("tap NextLevel; wait 2.2");
        Won(next, nextLevel);
        if (sound != null) Assert.Contains(sound, Out);
    }
}
