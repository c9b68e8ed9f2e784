// The engine's part: the game's scenes and mission prefabs, built in code from the project's own
// classes (in Unity they are made in the editor). Only the objects the scripts find and the fields
// they use. Art is a blank placeholder: textures, sprites and materials with a name.
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Creates a named object and sets its world position before parenting it. With Unity's default
    /// of keeping world position on SetParent, the numbers stay world coordinates and are not
    /// offsets from the parent. A null parent leaves the object at the scene root.
    /// </summary>
    public static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
    {
        GameObject g = new GameObject(name);
        g.transform.position = new Vector3(x, y, z);
        if (parent) g.transform.SetParent(parent.transform);
        return g;
    }

    // an object the copter goes into
    public static GameObject Trigger(string name, GameObject parent, float x = 0, float y = 0, float z = 0)
    {
        GameObject g = Obj(name, parent, x, y, z);
        // The collider is a trigger, so things pass through it and it raises OnTriggerEnter
        // instead of colliding. StartMission relies on this to notice the player.
        g.AddComponent<Collider>().isTrigger = true;
        return g;
    }

    /// <summary>
    /// Makes an object of any Object type that has a parameterless constructor and sets only its
    /// name.
    /// </summary>
    public static T Art<T>(string name) where T : Object, new()
    {
        return new T { name = name };
    }

    public static AudioSource Sound(string name, GameObject parent)
    {
        // The source goes on a new child named after the sound, not on the parent.
        // GetComponent<AudioSource> on the parent therefore still finds only the parent's own
        // source.
        return Obj(name, parent).AddComponent<AudioSource>();
    }

    // each hub mission: Id, and where its marker stands; its prefab is made around that place
    static readonly int[,] places = { { 1, 150, 100 }, { 3, -600, 400 }, { 6, 700, -500 }, { 7, 300, 800 }, { 11, -900, -700 }, { 16, 1000, 900 } };

    /// <summary>
    /// Moves a prefab's root to the spot in row "row" of places; row is a table row, not a mission
    /// Id. Children built while the root stood at the origin keep their offsets. Example: At(1,
    /// root) puts M3's root at (-600, 0, 400), so its tank built at (0, 0, 300) ends at (-600, 0,
    /// 700).
    /// </summary>
    static GameObject At(int row, GameObject root)
    {
        root.transform.position = new Vector3(places[row, 1], 0, places[row, 2]);
        return root;
    }

    /// <summary>
    /// The row given to At must be the row holding that mission's Id, because Hub puts each marker
    /// at the same row's spot: M1 uses row 0, M3 row 1, and so on to M16 at row 5.
    /// </summary>
    public static void Register()
    {
        Host.RegisterScene("InitStep", () => Obj("InitStep").AddComponent<InitStep>());
        Host.RegisterScene("Hub", () => Hub());
        Host.RegisterAsset("mission/M1-prefab", () => At(0, Checkpoint(1)));
        Host.RegisterAsset("mission/M3-prefab", () => At(1, RocketChase(3)));
        Host.RegisterAsset("mission/M6-prefab", () => At(2, Search(6)));
        Host.RegisterAsset("mission/M7-prefab", () => At(3, Checkpoint(7)));
        Host.RegisterAsset("mission/M11-prefab", () => At(4, Cargo(11, false)));
        Host.RegisterAsset("mission/M16-prefab", () => At(5, Convoy(16)));
    }

    // the hub: free flight between the mission markers
    public static ManageMission Hub()
    {
        // made first: its Start starts the map before a launch from ManageMission's Start hides it
        ManageGUI gui = Obj("GuiControl").AddComponent<ManageGUI>();
        gui.AllControls = Obj("AllControls");
        gui.guiRightPad = Obj("RightPad", gui.AllControls).AddComponent<GuiButtonRect>();
        gui.guiLeftPad = Obj("LeftPad", gui.AllControls).AddComponent<GuiButtonRect>();
        gui.guiCenterPad = Obj("CenterPad", gui.AllControls).AddComponent<GuiButtonRect>();
        gui.secondButton = Obj("SecondButton").AddComponent<Image>();
        gui.secondReady = Art<Sprite>("second button ready");
        gui.secondWait = Art<Sprite>("second button waiting");

        // The player starts at (120, 10, 80), near M1's marker at (150, 0, 100). It is on layer 8,
        // the layer StartMission checks, so flying into any marker launches that mission.
        GameObject player = Obj("Player", null, 120, 10, 80);
        player.layer = 8;
        player.AddComponent<Collider>();
        player.AddComponent<Rigidbody>();
        player.AddComponent<AudioSource>();
        player.AddComponent<HelicopterController>().FORWARD_MAXSPEED = 30;
        player.AddComponent<PlayerMoveCopter2>();
        Obj("PlayerLadder", player, 120, 8, 80);

        // The camera is made after Player because CameraMove looks "Player" up by name when it
        // wakes.
        GameObject cam = Obj("Main Camera");
        cam.tag = "MainCamera";
        cam.AddComponent<Camera>();
        cam.AddComponent<CameraMove>();
        // The Arrow is Write's beacon; changeBeacon later chooses what the arrow is moved onto.
        cam.AddComponent<Write>().beacon = Obj("Arrow").transform;

        // One garage button object is shared by the map and by ManageMission.
        GameObject garageButton = Obj("GarageButton");
        MapGui map = Obj("MapButton").AddComponent<MapGui>();
        map.gameObject.AddComponent<AudioSource>();
        map.gameObject.AddComponent<GuiButtonRect>().myRect = new Rect(1080, 0, 200, 200);
        map.txtMap = Art<Texture>("map");
        map.txtPlayer = Art<Texture>("copter");
        map.txtLevel = Art<Texture>("marker");
        map.txtStarOn = Art<Texture>("star on");
        map.txtStarOff = Art<Texture>("star off");
        map.garageButton = garageButton;

        Obj("LoadingMissionBox").AddComponent<LoadingMissionGui>();
        Obj("WinBox").AddComponent<WinGui>();
        Obj("LostBox").AddComponent<LostGui>();
        GameObject stars = Obj("MainStars");
        stars.AddComponent<StarsMain>();
        // Three free-flight stars at x = 200, 400 and 600. All are children of MainStars, so
        // StarsMain.ActiveAllStars shows or hides them together.
        for (int i = 1; i <= 3; i++) Trigger("Star" + i, stars, i * 200, 50, -300);
        Obj("IASAdvertWinLost");
        Obj("Terrain").AddComponent<Terrain>();
        Obj("Quality").AddComponent<ManageQuality>();
        Obj("Details").AddComponent<DetailShow>().allGameObject = new[] { Obj("Grass"), Obj("Rocks") };

        GameObject missions = Obj("Missions");
        missions.AddComponent<AudioSource>();
        ManageMission manage = missions.AddComponent<ManageMission>();
        manage.StarOn = Art<Material>("star on");
        manage.StarOff = Art<Material>("star off");
        manage.moveMission = new bool[21];
        // Builds one marker per row of places, each a trigger child of Missions, because
        // StartMission hands the launch to the ManageMission on its parent. SpawnStart sits 20
        // ahead of the marker in z and ReSpawn 20 behind, both 2 up. For M6 at (700, -500) they
        // are (700, 2, -480) and (700, 2, -520).
        for (int i = 0; i < places.GetLength(0); i++)
        {
            int id = places[i, 0], x = places[i, 1], z = places[i, 2];
            GameObject marker = Trigger("M" + id, missions, x, 0, z);
            StartMission start = marker.AddComponent<StartMission>();
            start.ID = id;
            start.nbMission = id;
            start.SpawnStart = Obj("SpawnStart", marker, x, 2, z + 20).transform;
            start.ReSpawn = Obj("ReSpawn", marker, x, 2, z - 20).transform;
            // Mission 1 doubles as the tutorial mission.
            if (id == 1) manage.TutorialMission = start;
            // Only mission 7 changes speed, camera angle and crashing; the others keep
            // StartMission's defaults.
            if (id == 7)
            {
                start.Speed_M = 40;
                start.CamAngleY = 25;
                start.CanCrash = false;
            }
            // Set on every pass, so only mission 3 starts in the air.
            start.StartAir = id == 3;
        }
        manage.hangarPad = Obj("HangarPad", null, -100, 0, -100);
        manage.HangarPos = Obj("HangarPos", null, -100, 2, -110).transform;
        manage.garageMessage = Obj("GarageMessage");
        manage.garageMessage.AddComponent<Text>().text = "Try new copters in the garage ?  [OK] [Cancel]";
        // The garage prompt is built hidden, with only its text set.
        manage.garageMessage.SetActive(false);
        manage.garageButton = garageButton;
        manage.pause = Obj("PauseMenu").AddComponent<PauseGui>();
        return manage;
    }

    // what every mission prefab has: "Mission" with its sound, under the prefab's root, and the landing pad
    public static GameObject Mission(int id)
    {
        // Builds root "M<id>" with a "Mission" child and returns the child. Callers go through
        // transform.parent to return the root from their builder.
        GameObject mission = Obj("Mission", Obj("M" + id));
        mission.AddComponent<AudioSource>();
        // The landing pad goes under the root, not under Mission.
        Pad("EndMission", mission.transform.parent.gameObject);
        return mission;
    }

    public static GameObject Pad(string name, GameObject parent)
    {
        // A trigger 50 ahead in z. The Renderer is added before Clignote because Clignote colors
        // that Renderer's material.
        GameObject pad = Trigger(name, parent, 0, 0, 50);
        pad.AddComponent<Renderer>();
        pad.AddComponent<Clignote>();
        return pad;
    }

    // the checkpoint course (and the tutorial): three checkpoints, a cone and a star
    public static GameObject Checkpoint(int id)
    {
        GameObject mission = Mission(id);
        CheckMain main = mission.AddComponent<CheckMain>();
        main.audioStar = Sound("StarSound", mission);
        CheckWarn next = null;
        // Built from the last ring back to the first so each ring can point at the ring made just
        // before it. Afterwards Check1 leads to Check2, Check2 to Check3, and Check3's nextCheck
        // stays null. Rings sit 20 up at z = 100, 200 and 300.
        for (int i = 3; i >= 1; i--)
        {
            GameObject ring = Trigger("Check" + i, mission, 0, 20, 100 * i);
            ring.AddComponent<Renderer>();
            // torusgrand takes its ring's own position, so it sits on the ring.
            Obj("torusgrand", ring, 0, 20, 100 * i).AddComponent<Renderer>();
            CheckWarn check = ring.AddComponent<CheckWarn>();
            check.color1 = Color.green;
            check.color2 = Color.white;
            check.nextCheck = next;
            next = check;
        }
        // After the loop, next holds Check1.
        main.firstCheck = next;
        Trigger("Cone", mission, 10, 0, 150).AddComponent<ConeTouched>();
        Trigger("Star", mission, 0, 20, 250).AddComponent<CheckStar>();
        return mission.transform.parent.gameObject;
    }

    // the copter's rockets: four on the copter, and the rocket prefab
    public static WeaponSystem Weapons(GameObject parent)
    {
        WeaponSystem weapons = Obj("Weapons", parent).AddComponent<WeaponSystem>();
        weapons.m1 = Obj("Rocket1", weapons.gameObject);
        weapons.m2 = Obj("Rocket2", weapons.gameObject);
        weapons.m3 = Obj("Rocket3", weapons.gameObject);
        weapons.m4 = Obj("Rocket4", weapons.gameObject);
        weapons.ViseurPos = Obj("Viseur", weapons.gameObject).transform;
        // The rocket object is made at the scene root, not under Weapons. It is tagged "Rocket"
        // and on layer 8 like the player.
        GameObject rocket = Obj("Rocket");
        rocket.tag = "Rocket";
        rocket.layer = 8;
        rocket.AddComponent<Collider>();
        rocket.AddComponent<Rocket>();
        weapons.RocketT = rocket;
        return weapons;
    }

    // the rocket chase: a tank (with the "Beacon" the chase looks for) and a car
    public static GameObject RocketChase(int id)
    {
        // Both objects are kept: mission scripts and sounds go on Mission, and scene objects go on
        // the root.
        GameObject mission = Mission(id), root = mission.transform.parent.gameObject;
        NoEscapeRocket chase = mission.AddComponent<NoEscapeRocket>();
        chase.audioOk = Sound("OkSound", mission);
        chase.myRockets = Weapons(mission);
        GameObject tank = Obj("Tank", root, 0, 0, 300);
        tank.AddComponent<Collider>();
        tank.AddComponent<Rigidbody>();
        chase.bodyFix = tank.AddComponent<Renderer>();
        chase.aicar = tank.AddComponent<CarAIControlLighto>();
        chase.aiPhys = tank.AddComponent<AiPhysique>();
        tank.AddComponent<AiMove>();
        // The Beacon is a child of the tank, 3 above it, so it moves with the tank.
        Obj("Beacon", tank, 0, 3, 300);
        chase.target = tank.transform;
        chase.targetUI = Obj("TargetUI", root);
        chase.targetUI.AddComponent<Image>();
        chase.targetUI.AddComponent<Outline>();
        chase.capture = chase.targetUI.AddComponent<captureTargeto>();
        chase.distanceText = Obj("Distance", root).AddComponent<Text>();
        chase.crossHair = Obj("CrossHair", root);
        chase.sprite1 = Art<Sprite>("target");
        chase.sprite2 = Art<Sprite>("target locked");
        chase.DestroyFire = Obj("DestroyFire", root);
        // The fire starts hidden.
        chase.DestroyFire.SetActive(false);
        chase.autoRocketDist = 100;
        chase.crashingSpeed = 90;
        // The car is nested under AllTarget, 50 to the side of the tank and 50 short of it.
        GameObject car = Obj("Car", Obj("AllTarget", root), 50, 0, 250);
        car.AddComponent<Collider>();
        car.AddComponent<Rigidbody>();
        car.AddComponent<CarAIControlLighto>();
        car.AddComponent<AIMain>();
        car.AddComponent<NoEscapeOne>();
        return root;
    }

    // the find: two hidden targets
    public static GameObject Search(int id)
    {
        GameObject mission = Mission(id);
        ChaseMission1 chase = mission.AddComponent<ChaseMission1>();
        // Two hidden triggers at (400, 0, -200) and (800, 0, -200) from the mission's spot. Each
        // points back at the same ChaseMission1.
        for (int i = 1; i <= 2; i++) Trigger("Hidden" + i, mission, 400 * i, 0, -200).AddComponent<DockerBslow2>().myMission = chase;
        return mission.transform.parent.gameObject;
    }

    // the magnet under the copter: a rope whose first link follows the copter
    public static Aimant Magnet(GameObject parent)
    {
        GameObject rope = Obj("Rope", parent);
        GameObject join = Obj("Rope1", rope);
        join.AddComponent<Rigidbody>();
        GameObject magnet = Obj("Magnet", rope);
        magnet.AddComponent<Rigidbody>();
        magnet.AddComponent<Collider>();
        magnet.AddComponent<AudioSource>();
        Aimant aimant = magnet.AddComponent<Aimant>();
        // The first link under Rope is what the magnet's Aimant gets as firstJoin.
        aimant.firstJoin = join.transform;
        return aimant;
    }

    // a vehicle the magnet can take
    public static CanMagnet Vehicle(string name, GameObject parent, float x, float z)
    {
        // Puts the vehicle on layer 11 and tags it "Aimant". It returns the CanMagnet so the
        // caller can set options, as Cargo does with canFlip.
        GameObject vehicle = Obj(name, parent, x, 0, z);
        vehicle.layer = 11;
        vehicle.tag = "Aimant";
        vehicle.AddComponent<Collider>();
        vehicle.AddComponent<Rigidbody>();
        vehicle.AddComponent<Renderer>();
        vehicle.AddComponent<AudioSource>();
        return vehicle.AddComponent<CanMagnet>();
    }

    // the cargo: a boat to take to the base, with the zones that slow the copter, the trash and a star;
    // flyingCow: the same made of FlyingCowMission and its zones
    public static GameObject Cargo(int id, bool flyingCow)
    {
        GameObject mission = Mission(id), root = mission.transform.parent.gameObject;
        // A FlyingCowMission fits in a DockerBoat variable, so one variable serves both. The
        // flyingCow branch casts it back for the wiring only FlyingCowMission takes.
        DockerBoat docker = flyingCow ? mission.AddComponent<FlyingCowMission>() : mission.AddComponent<DockerBoat>();
        docker.audioOk = Sound("OkSound", mission);
        docker.delivery = true;
        docker.boat = true;
        docker.CameraFirstPos = Obj("CameraFirstPos", mission, -50, 30, 0).transform;
        docker.beacon = Obj("CargoBeacon", mission, 200, 0, 0).transform;
        docker.pos2 = Obj("Base", mission, 0, 0, 50).transform;
        docker.meshBeacon = Obj("BaseMark", mission);
        docker.meshBeacon.SetActive(false);
        // The grab zone shares (200, 0, 0) with the cargo beacon and the boat. The drop zone, the
        // trash and Base share (0, 0, 50), which is also the EndMission pad's spot.
        docker.slowModeGrab = Trigger("GrabZone", mission, 200, 0, 0);
        docker.slowModeDrop = Trigger("DropZone", mission, 0, 0, 50);
        GameObject trash = Trigger("Trash", mission, 0, 0, 50), star = Trigger("Star", mission, 100, 20, 0);
        if (flyingCow)
        {
            FlyingCowMission cow = (FlyingCowMission)docker;
            // In the cow form each zone gets a myMission link. The drop zone has ID 1, and the
            // grab zone keeps the default.
            docker.slowModeGrab.AddComponent<DockerBslow1>().myMission = cow;
            DockerBslow1 drop = docker.slowModeDrop.AddComponent<DockerBslow1>();
            drop.ID = 1;
            drop.myMission = cow;
            trash.AddComponent<DockerBend1>().myMission = cow;
            star.AddComponent<DockerBstar1>().myWaterLand = cow;
        }
        else
        {
            // The boat form uses the same zones and IDs with no mission link.
            docker.slowModeGrab.AddComponent<DockerBslow>();
            docker.slowModeDrop.AddComponent<DockerBslow>().ID = 1;
            trash.AddComponent<DockerBend>();
            star.AddComponent<DockerBstar>();
        }
        // Only the boat goes under AllMagnet, and it may flip.
        Vehicle("Boat", Obj("AllMagnet", root), 200, 0).canFlip = true;
        docker.myAimant = Magnet(root);
        return root;
    }

    // the convoy: a convoy car, a blockade to blow up, the land point
    public static GameObject Convoy(int id)
    {
        GameObject mission = Mission(id);
        DemolitionHeli convoy = mission.AddComponent<DemolitionHeli>();
        convoy.audioOk = Sound("OkSound", mission);
        convoy.myBeacon = Obj("ConvoyBeacon", mission);
        convoy.myRockets = Weapons(mission);
        convoy.CameraFirstPos = Obj("CameraFirstPos", mission, 0, 40, -50).transform;
        convoy.CameraFirstPosEnd = Obj("CameraFirstPosEnd", mission, 0, 40, 150).transform;
        // carsAi holds one convoy car.
        convoy.carsAi = new[] { Obj("ConvoyCar", mission).AddComponent<CarAIControlLighto>() };
        convoy.LandPoint = Obj("LandPoint", mission, 0, 0, 500);
        convoy.LandPoint.SetActive(false);
        // The blockade sits at z = 200 under AllTarget. Block1 and Block2 stand beside it at x = 1
        // and 2, each with its own Rigidbody.
        GameObject blockade = Trigger("Blockade", Obj("AllTarget", mission), 0, 0, 200);
        for (int i = 1; i <= 2; i++) Obj("Block" + i, blockade, i, 0, 200).AddComponent<Rigidbody>();
        blockade.AddComponent<DemolitionHeliOne>();
        return mission.transform.parent.gameObject;
    }
}
