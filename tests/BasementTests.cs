/*
 * Each test enters a level from the menu by its saved number, shows that a wrong or early move
 * leaves the scene or an object as it was, then completes the level and lets Won check the next
 * scene and saved level.
 */
using UnityEngine;
using Xunit;

/// <summary>Levels 2RoadScene to Scene13.5: each mistake first, then the win of shared/plays.md.</summary>
public class BasementTests : GameTest
{
    [Theory]
    [InlineData(2, "3RoadScene", 3)]
    [InlineData(3, "4HouseOutSideScene", 4)]
    public void TheRoadOpensOnlyWhileTheLightIsOnTheWayOut(int level, string next, int nextLevel)
    {
        Enter(level);
        Run("tap NextLevel; wait 2.5");
        Assert.NotEqual(next, P.Scene);
        // In both road levels, NextLevel leads on only after LighterPlane has been dragged onto
        // it.
        Run("drag LighterPlane NextLevel; tap NextLevel; wait 2.5");
        Won(next, nextLevel);
    }

    [Fact]
    public void ThePliersCutOnlyTheLock()
    {
        Enter(4);
        // The gate sits at the origin with NextLevel below it, and dragging the pliers to Gateway
        // leaves Lock active.
        Run("place NextLevel 0 -20; place Gateway 0 0; tap Pliers; wait 1; drag PliersInventory Gateway; wait 1");
        Assert.True(Active("Lock"));
        Run("drag PliersInventory Lock; wait 1; tap NextLevel; wait 2.5");
        Assert.Contains("sound Scene4Source Audio/Sound/Lock", Out);
        Won("5DoorHouse", 5);
    }

    [Fact]
    public void TheBoxesComeDownTopFirst()
    {
        Enter(8);
        // Box4, tapped before the boxes above it, stays in place.
        Run("tap Box4");
        Assert.True(Active("Box4"));
        Run("tap Box1; tap Box2; tap Box3; tap Box4; tap Box5; wait 0.6; tap NextLevel; wait 2.2");
        Assert.Equal(5, Count("sound Scene8Source Audio/Sound/DropBox"));
        Won("9BasementStair", 9);
    }

    [Fact]
    public void TheLockTakesRightRightLeftLeftAndAWrongPressStartsOver()
    {
        Enter(10);
        Run("tap ArrowLeft; wait 0.1");
        Assert.True(Active("ArrowLeftFail"));
        // The order right, right, left, right goes wrong at the fourth press, so the room is still
        // loaded after 1.5 seconds.
        Run("wait 0.3; tap ArrowRight; wait 0.3; tap ArrowRight; wait 0.3; tap ArrowLeft; wait 0.3; tap ArrowRight; wait 1.5");
        Assert.Equal("10BasementLock", P.Scene);
        Run("wait 0.3; tap ArrowRight; wait 0.3; tap ArrowRight; wait 0.3; tap ArrowLeft; wait 0.3; tap ArrowLeft; wait 1.5");
        Won("11HallwayPictures", 11);
    }

    [Fact]
    public void TheRagCleansOnlyThePictures()
    {
        Enter(11);
        // The four dust spots go to four separate points, and dragging the rag onto NextLevel
        // cleans none of them.
        Run("place Dust1 -10 0; place Dust2 -10 20; place Dust3 50 0; place Dust4 50 20; tap RagUse; wait 0.6; drag Rag NextLevel; wait 2.2");
        Assert.Equal(0, Count("sound Source11 Audio/Sound/CleanPicture"));
        Run("drag Rag Dust1; drag Rag Dust2; drag Rag Dust3; drag Rag Dust4; wait 0.6; tap NextLevel; wait 2.2");
        Assert.Equal(4, Count("sound Source11 Audio/Sound/CleanPicture"));
        Won("12Hallway1", 12);
    }

    [Fact]
    public void EachSliceFitsOnlyItsOwnPlace()
    {
        Enter(13);
        // Dropping Slice1Item on Slice2's place is refused, and no Paper sound plays.
        Run("tap SliceUse; drag Slice1Item Slice2");
        Assert.Equal(0, Count("sound Source13 Audio/Sound/Paper"));
        for (int i = 1; i <= 5; i++) Run($"drag Slice{i}Item Slice{i}");
        Run("wait 1.6; tap Key; wait 0.6; tap NextLevel; wait 2.2");
        Assert.Equal(5, Count("sound Source13 Audio/Sound/Paper"));
        Won("Scene13.5", 14);
    }
}
