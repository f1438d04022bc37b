// The scene files are gone: this table builds each scene's objects and scripts as shared/scenes.md lists them, in
// build order. Objects a script only finds by name are made on demand by GameObject.Find.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class SceneTable
{
    static GameObject Obj(string name, params Type[] scripts)
    {
        var o = new GameObject(name);
        foreach (var s in scripts) o.AddComponent(s);
        return o;
    }

    static T Script<T>(GameObject o) where T : MonoBehaviour => o.GetComponent<T>();

    static void Ui(string name, Action onClick) => new GameObject(name).GetComponent<Button>().onClick.AddListener(onClick);

    static void Plain(params string[] names)
    {
        foreach (var n in names) new GameObject(n);
    }

    static string[] Numbered(string prefix, int from, int to, string suffix = "") =>
        Enumerable.Range(from, to - from + 1).Select(i => prefix + i + suffix).ToArray();

    /// <summary>A level: its own objects, then the pause menu every level holds.</summary>
    static (string, Action) Level(string name, Action build) => (name, () =>
    {
        build();
        var menu = Script<LShowMenu>(Obj("Pause", typeof(LShowMenu)));
        Ui("Resum", menu.ResumVoid);
        Ui("Exit", menu.ExitVoid);
    });

    public static readonly (string Name, Action Build)[] Scenes =
    {
        ("Preload", () => Obj("PreloadControll", typeof(PreloadControll))),
        ("LanguageScene", () =>
        {
            var c = Script<LaungeControll>(Obj("LaungeControll", typeof(LaungeControll)));
            Ui("English", c.English);
            Ui("Russian", c.Russian);
        }),
        ("Menu", () =>
        {
            var c = Script<MenuController>(Obj("MenuController", typeof(MenuController)));
            Ui("English", c.English);
            Ui("Russian", c.Russian);
            var music = Obj("MainMusic", typeof(MainMusicDontDestroy)).GetComponent<AudioSource>();
            music.clip = new AudioClip { name = "MenuMusic" };
            music.Play();
        }),
        ("ComicsScene", () => Obj("ComicsControll", typeof(ComicsControll))),
        Level("1CarScene", () => Obj("Scene1Controll", typeof(Scene1Controll), typeof(LScene1))),
        Level("2RoadScene", () => { Obj("Scene2Controll", typeof(Scene2Controll), typeof(LScene2)); Obj("LighterPlane", typeof(lcheck)); }),
        Level("3RoadScene", () => { Obj("Scene3Controll", typeof(Scene3Controll), typeof(LScene3)); Obj("LighterPlane", typeof(llcheck)); }),
        Level("4HouseOutSideScene", () => { Obj("Scene4Controll", typeof(Scene4Controll), typeof(LScene4)); Obj("PliersInventory", typeof(PliersTrigger)); }),
        Level("5DoorHouse", () => Obj("Scene5Controll", typeof(Scene5Controll), typeof(LScene5))),
        Level("6BasementOutside", () => Obj("Scene6Controll", typeof(Scene6Controll), typeof(LScene6))),
        Level("7BasementEnter", () => Obj("Scene7Controll", typeof(Scene7Controll))),
        Level("8BasementScene", () => Obj("Scene8Controll", typeof(Scene8Controll), typeof(LScene8))),
        Level("9BasementStair", () => Obj("Scene9Controll", typeof(Scene9Controll), typeof(LScene9))),
        Level("10BasementLock", () => Obj("Scene10Controll", typeof(Scene10Controll), typeof(LScene10))),
        Level("11HallwayPictures", () => { Obj("Rag", typeof(RagTrigger)); Obj("SceneLevel11", typeof(Scene11Controll), typeof(LScene11)); }),
        Level("12Hallway1", () => Obj("Scene12Controll", typeof(Scene12Controll), typeof(LScene12))),
        Level("13Room1", () =>
        {
            Obj("Scene13Controll", typeof(Scene13Controll), typeof(LScene13));
            Type[] slices = { typeof(Slice1Trigger), typeof(Slice2Trigger), typeof(Slice3Trigger), typeof(Slice4Trigger), typeof(Slice5Trigger) };
            for (int i = 0; i < 5; i++) Obj("Slice" + (i + 1) + "Item", slices[i]);
            Plain(Numbered("Slice", 1, 5));
        }),
        Level("Scene13.5", () => Obj("Scene13iControll", typeof(Scene13iControll))),
        Level("14HallNight", () =>
        {
            Obj("Scene14Controll", typeof(Scene14Controll), typeof(LScene14));
            foreach (var b in Numbered("button", 1, 7, "GO")) Obj(b, typeof(ButtonTrigger));
            foreach (var b in Numbered("button", 8, 14, "GO")) Obj(b, typeof(ButtonTrigger2));
            Plain("Up", "Down");
        }),
        Level("15Hall", () => { Obj("Scene15Controll", typeof(Scene15Controll), typeof(LScene15)); Obj("ScissorsItem", typeof(ScissorTrigger)); }),
        Level("16Hallway2", () => Obj("Scene16Controll", typeof(Scene16Controll), typeof(LScene16))),
        Level("17GirlsRoom", () => Obj("Scene17Controll", typeof(Scene17Controll), typeof(LScene17))),
        Level("Scene17.5", () => Obj("Scene17IControll", typeof(Scene17IControll), typeof(LScene17I))),
        Level("18TVRoom", () =>
        {
            Obj("Scene18Controll", typeof(Scene18Controll), typeof(LScene18));
            Obj("RedWireItem", typeof(RedTrigger));
            Obj("BlueWireItem", typeof(BlueTrigger));
            Obj("BlackWire1Item", typeof(Black1Trigger));
            Obj("BlackWire2Item", typeof(Black2Trigger));
            Obj("YellowWireItem", typeof(YellowTrigger));
            Obj("CasseteItem", typeof(CassetTrigger));
            Plain("RedWireBigTrigger", "BlueWireBigTrigger", "BlackWireBig1Trigger", "BlackWireBig2Trigger", "YellowWireTrigger");
        }),
        Level("Scene18.5", () => Obj("Scene18IControll", typeof(Scene18IControll), typeof(LScene18I))),
        Level("19Library", () => Obj("Scene19Controll", typeof(Scene19Controll), typeof(LScene19))),
        Level("20Library2", () =>
        {
            Obj("Scene20Controll", typeof(Scene20Controll), typeof(LScene20));
            Obj("RedButton", typeof(RBTrigger));
            Plain("JItem", "OItem", "HItem", "NItem");
        }),
        Level("21Stair1", () =>
        {
            Obj("Scene21Controll", typeof(Scene21Controll), typeof(LScene21));
            Obj("LightItemInventary", typeof(LightTrigger));
            Plain("LightTrigger");
        }),
        Level("22Stair2", () => Obj("Scene22Controll", typeof(Scene22Controll))),
        Level("23Stair3", () => Obj("Scene23Controll", typeof(Scene23Controll))),
        Level("24DoorRock", () =>
        {
            Obj("Scene24Manager", typeof(Scene24Manager), typeof(LScene24));
            Obj("KeyItem", typeof(KeyTrigger));
            Obj("LomItem", typeof(LomTrigger));
        }),
        Level("25GurgulieScene", () => Obj("Scene25Controll", typeof(Scene25Controll), typeof(LScene25))),
        Level("26SpearsScene", () => Obj("Scene26Controll", typeof(Scene26Controll), typeof(LScene26))),
        Level("27HallwayNight", () => Obj("Scene27Controll", typeof(Scene27Controll))),
        Level("28RockClock", () =>
        {
            Obj("Scene28Controll", typeof(Scene28Controll), typeof(LScene28));
            Type[] rocks = { typeof(S1), typeof(S2), typeof(S3), typeof(S4), typeof(S5), typeof(S6), typeof(S7), typeof(S8), typeof(S9), typeof(S10), typeof(S11), typeof(S12) };
            for (int i = 0; i < 12; i++) Obj("S" + (i + 1), rocks[i]);
            Plain(Numbered("B", 1, 12));
        }),
        Level("29ColumsScene", () => Obj("Scene29Controll", typeof(Scene29Controll), typeof(LScene29))),
        Level("Scene30Water", () =>
        {
            Obj("Scene30Controll", typeof(Scene30Controll), typeof(LScene30));
            Obj("Brick1Item", typeof(BR1Trigger));
            Obj("Brick2Item", typeof(BR2Trigger));
            Plain("Trigger1", "Trigger2");
        }),
        Level("31StairHallway", () => Obj("Scene31Controll", typeof(Scene31Controll), typeof(LScene31))),
        Level("32ScreamerRoom", () =>
        {
            Obj("Scene32Controll", typeof(Scene32Controll), typeof(LScene32));
            Obj("Box1", typeof(Box1Trigger));
            Obj("Box2", typeof(Box2Trigger));
            Obj("Box3", typeof(Box3Trigger));
            Obj("KeyItem", typeof(KeyItemTrigger));
        }),
        Level("33ScreamerRoom2", () => Obj("Scene33Controll", typeof(LScene33), typeof(Scene33Controll))),
        Level("34MoveStairs", () =>
        {
            Obj("Scene34Controll", typeof(Scene34Controll), typeof(LScene34));
            Obj("BigStair", typeof(BigStairTrigger));
            Obj("MiddleStair", typeof(MiddleStairTrigger));
            Obj("SmallStair", typeof(SmallStairTrigger));
            Plain("Left", "Right", "Big1", "Big2", "Mid1", "Mid2", "Small1", "Small2");
        }),
        Level("35Doors3", () => Obj("Sene35Controll", typeof(Sene35Controll), typeof(LScene35))),
        Level("36MirrorsRoom", () =>
        {
            Obj("Scene36Controll", typeof(Scene36Controll), typeof(LScene36));
            Obj("HammerItem", typeof(HammerTrigger));
            Plain(Numbered("M", 1, 5));
        }),
        Level("37ClockRoom", () =>
        {
            Obj("Scene37Controller", typeof(Scene37Controll), typeof(LScene37));
            Obj("BigArrow2", typeof(BigArrowTrigger));
            Obj("SmallArrow2", typeof(SmallArrowTrigger));
            Plain("BigTrigger", "SmallTrigger");
        }),
        Level("38AtticStair", () => Obj("Scene38Controll", typeof(Scene38Controll), typeof(LScene38))),
        Level("39Attic", () =>
        {
            Obj("Scene39Controll", typeof(LScene39), typeof(Scene39Controll));
            Obj("AlbomItem2", typeof(AlbomTrigger));
            Plain("CaminTrigger");
        }),
        Level("40LastSceneDie", () => Obj("Scene40Controll", typeof(Scene40Controll), typeof(LScene40))),
        ("ComicsEnd", () => Obj("EndGame", typeof(EndGame))),
        ("TheEnd", () => Obj("TheEndControll", typeof(TheEndControll))),
    };
}
