/*
 * Each test enters one late level through the menu, tries a wrong or incomplete move, and asserts
 * that the scene, an object or NextLevel's position stayed as it was. It then finishes the puzzle
 * and lets Won check the loaded scene and the saved CurrentLevel. Sound, vibrate and ad lines in
 * Out are checked by exact match or by count.
 */
using UnityEngine;
using Xunit;

/// <summary>Levels Scene30Water to 40LastSceneDie, the end comic and the end: each mistake first, then the win.</summary>
public class AtticTests : GameTest
{
    /// <summary>
    /// Each of the four pipes is tapped three times, then there is a one-second wait; both the
    /// failing and the winning water-room runs start with this.
    /// </summary>
    const string Pipes = "tap P1; tap P1; tap P1; tap P2; tap P2; tap P2; tap P3; tap P3; tap P3; tap P4; tap P4; tap P4; wait 1";

    [Fact]
    public void TheWaterRunningOutReloadsTheRoomAndPluggedLeaksLeadOn()
    {
        Enter(32);
        // Playing WaterAnim's Lol state after the pipes reloads the room, which gives two scene
        // lines for Scene30Water: one from entering and one from the reload.
        Run(Pipes + "; play WaterAnim Lol; wait 0.1");
        Assert.Equal(2, Count("scene Scene30Water"));
        Run("tap Brick1; tap Brick2; " + Pipes + "; drag Brick1Item Trigger1; drag Brick2Item Trigger2; wait 3.5");
        // Saved level 32 opens Scene30Water and the win saves 33, so the saved number runs ahead
        // of the scene's own number.
        Won("31StairHallway", 33);
    }

    [Fact]
    public void TheDoorOpensOnlyInTheLight()
    {
        Enter(33);
        Run("tap Door; wait 2.1");
        Assert.Equal("31StairHallway", P.Scene);
        Run("tap OnLight; tap Door; wait 2.1");
        Assert.Contains("sound Source31 Audio/Sound/Lamp", Out);
        Assert.Contains("sound Source31I Audio/Sound/StoneLoop", Out);
        Won("32ScreamerRoom", 34);
    }

    [Fact]
    public void TheKeyFallsOnlyUnderThreeBoxes()
    {
        Enter(34);
        // Two boxes on Weight are one too few, so tapping Key leaves KeyItem inactive.
        Run("place Doors -50 -50; drag Box1 Weight; drag Box2 Weight; tap Key; wait 0.6");
        Assert.False(Active("KeyItem"));
        Run("drag Box3 Weight; tap Key; wait 0.6; drag KeyItem Lock1; drag KeyItem Lock2; wait 1.1; tap Doors; wait 2.1");
        Assert.Contains("sound Source32I Audio/Sound/Truna", Out);
        Won("33ScreamerRoom2", 35);
    }

    [Fact]
    public void TheScreamerComesBeforeTheWayOn()
    {
        Enter(35);
        Run("place NextLevel -50 -50; wait 6.1");
        Assert.Contains("vibrate", Out);
        Assert.Contains("sound Source33 Audio/Sound/Screem1", Out);
        Run("tap NextLevel; wait 2.1");
        Won("34MoveStairs", 36);
    }

    [Fact]
    public void AStairMovesOnlyOnItsMarkers()
    {
        Enter(36);
        Run("place NextLevel -50 -50; place BigStair -20 20; tap BigStair; wait 1.1");
        // NextLevel was placed at x -50 and is still there after BigStair is tapped without its
        // markers, so nothing moved it.
        Assert.Equal(-50, Player.Named("NextLevel").transform.position.x);
        // Each stair's two markers are placed on the stair's own point, (-20,20), (-20,24) or
        // (-20,28), before the stair is tapped.
        Run("place Big1 -20 20; place Big2 -20 20; tap BigStair");
        Run("place MiddleStair -20 24; place Mid1 -20 24; place Mid2 -20 24; tap MiddleStair");
        Run("place SmallStair -20 28; place Small1 -20 28; place Small2 -20 28; tap SmallStair; wait 1.1; tap NextLevel; wait 2.1");
        Won("35Doors3", 37);
    }

    [Fact]
    public void AWrongDoorScreamsAndTheRightOneLeadsOn()
    {
        // Seed 2 fixes the level's random draws, so the door that leads on is the same on every
        // run.
        Enter(37, seed: 2);
        Run("tap Door1; wait 0.2");
        Assert.Contains("vibrate", Out);
        Assert.Contains("sound Source35 Audio/Sound/Screem2", Out);
        // Door1 is tapped up to 19 more times, each tap followed by waits of 0.2 and 2.1 seconds,
        // and the loop stops as soon as the scene leaves 35Doors3.
        for (int i = 0; i < 19 && P.Scene == "35Doors3"; i++) Run("tap Door1; wait 0.2; wait 2.1");
        Won("36MirrorsRoom", 38);
    }

    [Fact]
    public void EveryMirrorMustBreak()
    {
        Enter(38);
        Run("place NextLevel -50 -50; tap Hammer; wait 0.6");
        for (int i = 1; i <= 5; i++) Run($"place M{i} {-40 + 10 * i} -20");
        Run("drag HammerItem M1; drag HammerItem M2; drag HammerItem M3; drag HammerItem M4; wait 1.1");
        Assert.Equal(-50, Player.Named("NextLevel").transform.position.x);
        Run("drag HammerItem M5; wait 1.1; tap NextLevel; wait 2.1");
        Assert.Equal(5, Count("sound Source36 Audio/Sound/Glass"));
        Won("37ClockRoom", 39);
    }

    [Fact]
    public void TheClockButtonsGoOneThreeTwoFourAndTheArrowsSetTheTime()
    {
        Enter(39);
        Run("tap B2; wait 0.2");
        Assert.True(Active("B2False"));
        // The order B1, B3, B2, B1 goes wrong at the fourth press, and tapping ClockItem
        // afterwards leaves Clock inactive.
        Run("wait 0.3; tap B1; wait 0.3; tap B3; wait 0.3; tap B2; wait 0.3; tap B1; wait 0.3; tap ClockItem");
        Assert.False(Active("Clock"));
        Run("wait 0.3; tap B1; wait 0.3; tap B3; wait 0.3; tap B2; wait 0.3; tap B4; wait 0.3; tap ClockItem");
        Run("place SmallArrow2 -20 20; place SmallTrigger -20 20; place BigArrow2 -20 24; place BigTrigger -20 24; wait 0.1");
        Run("tap SmallArrow2; tap BigArrow2; wait 1.1; tap DoorClock; wait 2.1");
        Assert.Contains("sound Source37 Audio/Sound/Mec2", Out);
        Assert.Contains("sound Source37 Audio/Sound/Clock", Out);
        Won("38AtticStair", 40);
    }

    [Fact]
    public void TheAlbumBurnsOnlyOnceLookedAt()
    {
        Enter(41);
        // Tapping ShowAlbom right after picking up the album does not yet make AlbomItem2 active;
        // AlbomItem2 is dragged to CaminTrigger only after another 2.1 seconds and a second
        // ShowAlbom tap.
        Run("place Doors -50 -50; tap Albom; wait 0.6; tap AlbomItem; wait 0.5; tap ShowAlbom");
        Assert.False(Active("AlbomItem2"));
        Run("wait 2.1; tap ShowAlbom; drag AlbomItem2 CaminTrigger; tap Doors; wait 2.1");
        Won("40LastSceneDie", 42);
    }

    [Fact]
    public void TheShadowEndsTheGameThroughTheEndComic()
    {
        Enter(42);
        Run("wait 3");
        Assert.Equal("40LastSceneDie", P.Scene);
        Run("play Shadow End; wait 2.6");
        Assert.Equal(1, Count("vibrate"));
        Won("ComicsEnd", 43);
        Run("wait 1");
        Assert.Equal("ComicsEnd", P.Scene);
        Run("play ComicsEnd End; wait 0.1");
        Assert.Equal("TheEnd", P.Scene);
        // Counting from when ComicsEnd's End state is played, the player has not quit at 5.0
        // seconds and has quit by 5.2.
        Run("wait 4.9");
        Assert.False(P.Quitted);
        Run("wait 0.2");
        Assert.True(P.Quitted);
    }
}
