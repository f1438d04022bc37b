/*
 * Each test enters one upstairs level from the menu, shows a wrong order, a missing step or an
 * early move failing, then completes the level and lets Won check the next scene and saved level.
 * Many runs first put objects at fixed points with place, which gives the drags known targets.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Levels 14HallNight to 29ColumsScene and the safe hint: each mistake first, then the win of shared/plays.md.</summary>
public class UpstairsTests : GameTest
{
    [Fact]
    public void TheSlidersOpenOnlyWhenBothRowsAreMoved()
    {
        Enter(15);
        Run("place Up 0 1.8; place Down 4 0");
        // Up is at (0,1.8) and Down at (4,0), while buttons 1 to 7 sit at (0,0.5) and buttons 8 to
        // 14 at (4,-1.2).
        for (int i = 1; i <= 7; i++) Run($"place button{i}GO 0 0.5; place button{i + 7}GO 4 -1.2");
        Run("drag button1GO Up; wait 1");
        // Moving only one row is not enough, and a second later the scene is unchanged.
        Assert.Equal("14HallNight", P.Scene);
        Run("drag button8GO Down; wait 3");
        Won("15Hall", 16);
    }

    [Fact]
    public void TheScissorsCutTheCautionOnlyOnceTakenDown()
    {
        Enter(16);
        // Dragging the scissors before Scissors is tapped leaves Caution active.
        Run("drag ScissorsItem Caution; wait 1");
        Assert.True(Active("Caution"));
        Run("tap Scissors; wait 0.6; drag ScissorsItem Caution; wait 1; tap NextLevel; wait 2.1");
        Won("16Hallway2", 17);
    }

    [Fact]
    public void APianoNoteOutOfTurnStartsTheTuneOver()
    {
        Enter(18);
        // Button4 at the third press is out of turn, so this run of six notes never plays
        // PianoFull.
        Run("tap PianoInventory; tap Button1; tap Button2; tap Button4; tap Button3; tap Button4; tap Button5; wait 0.6");
        Assert.DoesNotContain("sound Source17 Audio/Sound/PianoFull", Out);
        Run("tap Button1; tap Button2; tap Button3; tap Button4; tap Button5; wait 0.6; tap Key; tap NextLevel; wait 2.1");
        Assert.Contains("sound Source17 Audio/Sound/PianoFull", Out);
        Won("Scene17.5", 19);
    }

    [Fact]
    public void TheTvIsMendedWireByWireThenTheCassette()
    {
        Enter(20);
        // Two taps on TVItem leave TVRetool inactive, and the run taps it a third time before
        // taking the wires.
        Run("tap TVItem; tap TVItem");
        Assert.False(Active("TVRetool"));
        Run("tap TVItem; tap RedWire; tap BlueWire; tap BlackWire1; tap BlackWire2; tap YellowWire; wait 0.6");
        Run("drag RedWireItem RedWireBigTrigger; drag BlueWireItem BlueWireBigTrigger; drag BlackWire1Item BlackWireBig1Trigger");
        Run("drag BlackWire2Item BlackWireBig2Trigger; drag YellowWireItem YellowWireTrigger; wait 0.6");
        Run("tap Cassete; wait 0.6; drag CasseteItem TVItem");
        Assert.True(Player.Named("Source18").GetComponent<AudioSource>().mute);
        Run("tap NextLevel; wait 2.1");
        Won("Scene18.5", 21);
    }

    [Fact]
    public void TheSafeTakesItsCodeOnlyOnceOpened()
    {
        Enter(22);
        Run("tap B2");
        Assert.DoesNotContain("sound Source19 Audio/Sound/CalculationButton", Out);
        // The code is 2, 7, 3, 5, followed by Accept.
        Run("tap Safe; tap B2; tap B7; tap B3; tap B5; tap Accept; tap Safe; tap HideSmall; tap BlueBook; wait 0.6; tap NextLevel; wait 2.1");
        Assert.Contains("sound Source19 Audio/Sound/CalculiteComplite", Out);
        Assert.Contains("sound Source19 Audio/Sound/OpenDoor1", Out);
        Won("20Library2", 23);
    }

    [Fact]
    public void TheSafeHintIsOfferedAfterTwoWrongCodesAndShownAfterTheVideo()
    {
        Enter(22);
        // The first wrong code logs an error but shows no GUI text, the second shows the help
        // offer, and accepting the offer writes the Appodeal 128 ad line and then shows the hint.
        Run("tap Safe; tap B1; tap Accept");
        Assert.Contains("log Error", Out);
        Assert.Empty(StandIn.Engine.GuiText);
        Run("tap B1; tap Accept");
        Assert.Contains("Need some help with safe lock?", StandIn.Engine.GuiText);
        Run("click Okay let's get it!");
        Assert.Contains("ad Appodeal 128", Out);
        Assert.Contains("2735 and push green button!", StandIn.Engine.GuiText);
        Run("click OK");
        Assert.Empty(StandIn.Engine.GuiText);
    }

    [Fact]
    public void TheSpiritBoardWantsAllFourLetters()
    {
        Enter(23);
        // J, O, H and N are placed in a row at y -10, with x running from -20 to 10.
        Run("place JItem -20 -10; place OItem -10 -10; place HItem 0 -10; place NItem 10 -10; tap SpiritBoard");
        Run("drag RedButton JItem; drag RedButton OItem; drag RedButton HItem; wait 1.1");
        // Three letters leave SpiritBoardItem active, and only the fourth leads on.
        Assert.True(Active("SpiritBoardItem"));
        Run("drag RedButton NItem; wait 1.1; tap NextLevel; wait 2.1");
        Assert.Equal(4, Count("sound Source20 Audio/Sound/Jhon"));
        Won("21Stair1", 24);
    }

    [Fact]
    public void TheLampLightsOnlyInItsPlace()
    {
        Enter(24);
        // Dragging the lamp onto the Pause button makes no Lamp sound.
        Run("place LightTrigger 0 -10; tap LightItem; wait 0.6; drag LightItemInventary Pause");
        Assert.DoesNotContain("sound Source21 Audio/Sound/Lamp", Out);
        Run("drag LightItemInventary LightTrigger; tap NextLevel; wait 2.1");
        Assert.Contains("sound Source21 Audio/Sound/Lamp", Out);
        Won("22Stair2", 25);
    }

    [Fact]
    public void ABoardComesOffOnlyAfterItsLock()
    {
        Enter(27);
        Run("place Lock1 -20 -10; place Lock2 -10 -10; place Lock3 0 -10; place WoodBoard1 10 -10; place WoodBoard2 20 -10; place WoodBoard3 30 -10");
        Run("tap Key; tap Lom; wait 0.6; drag LomItem WoodBoard1");
        // Using LomItem before Lock1 is opened leaves WoodBoard1 active.
        Assert.True(Active("WoodBoard1"));
        Run("drag KeyItem Lock1; drag KeyItem Lock2; drag KeyItem Lock3");
        Run("drag LomItem WoodBoard1; drag LomItem WoodBoard2; drag LomItem WoodBoard3; wait 0.6; tap NextLevel; wait 2.1");
        Assert.Equal(3, Count("sound Source24 Audio/Sound/OpenLock"));
        Assert.Equal(3, Count("sound Source24 Audio/Sound/DeskCrash"));
        Won("25GurgulieScene", 28);
    }

    [Fact]
    public void TheStatuesOpenOnlyWhenAllFaceAlike()
    {
        Enter(28);
        // The statues get 2, 1, 3 and 2 taps, which does not open the way, while one more tap on
        // Gorgulie4, making 2, 1, 3 and 3, does.
        Run("tap Gorgulie1; tap Gorgulie1; tap Gorgulie2; tap Gorgulie3; tap Gorgulie3; tap Gorgulie3; tap Gorgulie4; tap Gorgulie4; wait 2.7");
        Assert.Equal("25GurgulieScene", P.Scene);
        Run("tap Gorgulie4; wait 0.6; tap NextLevel; wait 2.1");
        Won("26SpearsScene", 29);
    }

    [Fact]
    public void TheSpearsOpenOnlyWhenEveryLeverIsSet()
    {
        Enter(29);
        Run("tap Put1; tap Put3; wait 2.7");
        Assert.Equal("26SpearsScene", P.Scene);
        Run("tap Put3; wait 0.6; tap NextLevel; wait 2.1");
        // There are three Mechanic sounds, one for each lever tap.
        Assert.Equal(3, Count("sound Source26 Audio/Sound/Mechanic"));
        // The saved level after 29 is 311, and the one after 311 is 30, not 312.
        Won("27HallwayNight", 311);
    }

    [Fact]
    public void TheClockOpensOnlyWithEveryStoneInItsPlace()
    {
        Enter(30);
        Run("tap Big1; tap Small");
        Assert.Contains(P.Show().Split('\n'), l => l.StartsWith("BigCircle at") && l.Contains(" rot 5 "));
        // Each S and B pair is placed together: i 1 gives x -30 and i 11 gives x 20, and S12 and
        // B12 at x 25 complete the set of twelve.
        for (int i = 1; i <= 11; i++) Run($"place S{i} {-35 + 5 * i} -10; place B{i} {-35 + 5 * i} -10");
        Run("wait 3.2");
        Assert.Equal("28RockClock", P.Scene);
        Run("place S12 25 -10; place B12 25 -10; wait 3.2");
        Won("29ColumsScene", 31);
    }

    [Fact]
    public void AWrongColumnScaresAndTheRightOneLeadsOn()
    {
        // Seed 2 fixes the random draws, so the column that leads on is the same on every run.
        Enter(31, seed: 2);
        Run("tap Column1");
        Assert.Contains("vibrate", Out);
        Assert.Contains("sound Source29 Audio/Sound/GirlLaugh", Out);
        // Column1 is tapped up to 19 more times, stopping once the StoneLoop sound of Source29I
        // appears in Out.
        for (int i = 0; i < 19 && !Out.Contains("sound Source29I Audio/Sound/StoneLoop"); i++) Run("tap Column1");
        Run("wait 1.1; tap NextLevel; wait 2.1");
        Assert.Contains("ad Appodeal 1", Out);
        Won("Scene30Water", 32);
    }
}
