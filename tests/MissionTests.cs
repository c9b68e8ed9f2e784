/*
 * Plays the hub's missions and a few missions built in the test, and checks their rules:
 * checkpoint order and time stars, the tutorial, the convoy and its rockets, the tank chase,
 * magnet cargo, hidden targets, balloons, magnet and bridge chases, and wrecks. Missions are
 * reached through Game.Launch or Game.Mission. Collisions come from Game.Touch, the mission's
 * special action from the second button, and time from Host.Wait. Results are read from
 * Config.Step, Config.winNbStar, the scores, found objects and drawn text.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MissionTests
{
    /// <summary>
    /// SecondBT forwards to the first mission reference that is set, checked in the order
    /// DemolitionHeli, DockerBoat, NoEscapeRocket, NoEscapeMagnet; a frame then runs.
    /// </summary>
    static void SecondButton()
    {
        Game.Player.GetComponent<PlayerMoveCopter2>().SecondBT();
        Host.Frame();
    }

    /// <summary>
    /// Launches mission 7, touches before if given, waits wait seconds, then flies Check1 to
    /// Check3.
    /// </summary>
    static void Course(ManageMission manage, string before = null, float wait = 0)
    {
        Game.Launch(manage, 7);
        if (before != null) Game.Touch(before);
        Host.Wait(wait);
        for (int i = 1; i <= 3; i++) Game.Touch("Check" + i);
    }

    [Fact]
    public void OnlyTheBlinkingCheckpointCountsInOrderAndTheTimeGivesTheStars()
    {
        ManageMission manage = Game.Start();
        Game.Launch(manage, 7);
        // Check2 touched out of turn stays in place while Check1 still blinks. Only after Check1
        // is Check2 taken and the beacon moved to it.
        Game.Touch("Check2");
        Assert.True(Game.Find("Check2") && Game.Find<CheckWarn>("Check1").isActive);
        Game.Touch("Check1");
        Assert.False(Game.Find("Check1"));
        Assert.Equal(Game.Find("Check2").transform.position, Game.Find<Write>("Main Camera").beacon.position);
        Game.Touch("Check2");
        Game.Touch("Check3");
        Assert.True(Game.Shows("Good Work ! Land on the pad"));
        Assert.Equal(3, Config.winNbStar);
        Material pad = Game.Find<Renderer>("EndMission").material;
        Color lit = pad.color;
        // The landing pad's colour changes within half a second, so it blinks.
        Host.Wait(0.5f);
        Assert.NotEqual(lit, pad.color);
    }

    [Fact]
    public void AConeCostsTheThirdStarAndASlowCourseTheSecond()
    {
        // Touching Cone drops the result to 2 stars. Waiting 31 s, beyond the briefing's 30 s
        // limit for 2 stars, drops it to 1.
        Course(Game.Start(), "Cone");
        Assert.Equal(2, Config.winNbStar);
        Course(Game.Start(), null, 31);
        Assert.Equal(1, Config.winNbStar);
    }

    [Fact]
    public void TheTutorialCountsTheStarsCollected()
    {
        Game.Start(m => m.forceTutorial = true);
        // Lifting 10 units counts as take-off. One star collected, then MissionOK, gives 2 stars
        // and a score of "1".
        Game.Player.position += Vector3.up * 10;
        Host.Frame();
        Game.Touch("Star");
        Assert.False(Game.Find("Star"));
        Game.Find("Mission").SendMessage("MissionOK");
        Assert.Equal(2, Config.winNbStar);
        Assert.Equal("1", Config.winScore);
    }

    [Fact]
    public void ConvoyIntroRocketsBlockadeAndLanding()
    {
        ManageMission manage = Game.Start();
        Game.Launch(manage, 16);
        Assert.False(Game.Find("AllControls") || Game.Find("ConvoyBeacon"));
        // The convoy's controls and beacon appear only after the 2.1 s intro and a tap.
        Host.Wait(2.1f);
        Host.Tap();
        Host.Frame();
        Assert.True(Game.Find("AllControls") && Game.Find("ConvoyBeacon"));
        ManageGUI gui = Game.Find<ManageGUI>("GuiControl");
        // Two presses fire from Rocket1 and leave Rocket2, and the button shows its waiting
        // sprite.
        SecondButton();
        SecondButton();
        Assert.False(Game.Find("Rocket1"));
        Assert.True(Game.Find("Rocket2"));
        Assert.Equal(gui.secondWait, gui.secondButton.sprite);
        // A rocket hitting Blockade kills it, frees Block1 from kinematic and destroys the rocket.
        Game.Touch("Blockade", "Rocket(Clone)");
        Assert.True(Game.Find<DemolitionHeliOne>("Blockade").isDead);
        Assert.False(Game.Find<Rigidbody>("Block1").isKinematic);
        Assert.False(Game.Find("Rocket(Clone)"));
        DemolitionHeli convoy = Game.Find<DemolitionHeli>("Mission");
        convoy.stopAllCars();
        Host.Frame();
        Assert.True(Game.Find("LandPoint") && Game.Shows("Land On The Pad !"));
        // Two collected stars give 3 stars, and a third collection still leaves 3.
        convoy.collectStar();
        convoy.collectStar();
        convoy.MissionOK();
        Assert.Equal(3, Config.winNbStar);
        convoy.collectStar();
        convoy.MissionOK();
        Assert.Equal(3, Config.winNbStar);
    }

    [Fact]
    public void TheRocketsFireFourThenReload()
    {
        ManageMission manage = Game.Start();
        Game.Launch(manage, 16);
        ManageGUI gui = Game.Find<ManageGUI>("GuiControl");
        // A 2.1 s wait after each shot brings the button back to ready, and after four shots
        // Rocket1 and Rocket4 are both present.
        for (int i = 0; i < 4; i++)
        {
            SecondButton();
            Host.Wait(2.1f);
            Assert.Equal(gui.secondReady, gui.secondButton.sprite);
        }
        Assert.True(Game.Find("Rocket1") && Game.Find("Rocket4"));
    }

    [Fact]
    public void ALostConvoyCarLosesTheMission()
    {
        ManageMission manage = Game.Start();
        Game.Launch(manage, 16);
        Game.Find<DemolitionHeli>("Mission").loseMission();
        Host.Frame();
        Assert.Equal(6, Config.Step);
        Assert.True(Game.Shows("The convoy car was crashed"));
    }

    [Fact]
    public void RocketsLockOnAndFourHitsStopTheTank()
    {
        ManageMission manage = Game.Start();
        Game.Launch(manage, 3);
        Assert.Contains(Host.Drawn, s => s.EndsWith(" M"));
        // Placing the copter 10 above and 20 behind the tank lets Weapons lock onto it within 0.1
        // s. The distance label ending in " M" is already drawn.
        Game.Player.position = Game.Find("Tank").transform.position + new Vector3(0, 10, -20);
        Host.Wait(0.1f);
        Assert.Equal(Game.Find("Tank").transform, Game.Find<WeaponSystem>("Weapons").currentTarget);
        for (int i = 0; i < 4; i++)
        {
            SecondButton();
            Game.Touch("Tank", "Rocket(Clone)");
            Host.Wait(2.1f);
        }
        // Four rocket hits take the tank's health from 100 to 0, stop its driving and win with 3
        // stars.
        Assert.Equal(0, NoEscapeRocket.healthPunzer);
        Assert.False(Game.Find<CarAIControlLighto>("Tank").driving);
        Assert.Equal(9, Config.Step);
        Assert.Equal(3, Config.winNbStar);
    }

    [Fact]
    public void ARocketDestroysACarWithoutHurtingTheTarget()
    {
        ManageMission manage = Game.Start();
        Game.Launch(manage, 3);
        Game.Player.position = Game.Find("Tank").transform.position + new Vector3(0, 10, -20);
        Host.Wait(0.1f);
        SecondButton();
        Game.Touch("Car", "Rocket(Clone)");
        // AIMain.CarDestroy marks the hit car finished and stops it, and the tank's health stays
        // 100.
        Assert.True(Game.Find<AIMain>("Car").isFinnish);
        Assert.False(Game.Find<CarAIControlLighto>("Car").driving);
        Assert.Equal(100, NoEscapeRocket.healthPunzer);
    }

    [Fact]
    public void InCopterModeTheTargetFalls()
    {
        ManageMission manage = Game.Start();
        ((GameObject)Resources.Load("mission/M3-prefab")).transform.Find("Mission").GetComponent<NoEscapeRocket>().copterMode = true;
        Game.Launch(manage, 3);
        // healthPunzer is static, so setting it to 0 ends the chase without any hits: the tank
        // stops its AI, falls under gravity, and the mission is won.
        NoEscapeRocket.healthPunzer = 0;
        Host.Frame();
        Assert.False(Game.Find<AiPhysique>("Tank").enabled);
        Assert.True(Game.Find<Rigidbody>("Tank").useGravity);
        Assert.Equal(9, Config.Step);
    }

    [Fact]
    public void NoOpponentCaughtLosesTheChase()
    {
        ManageMission manage = Game.Start();
        Game.Launch(manage, 3);
        // Three opponents finishing with none caught loses the chase with its message.
        for (int i = 0; i < 3; i++) Game.Find<NoEscapeRocket>("Mission").finishOK();
        Host.Frame();
        Assert.Equal(6, Config.Step);
        Assert.True(Game.Shows("All opponents are escaped..."));
    }

    /// <summary>
    /// One delivery: the magnet takes the boat, the boat reaches the trash, the copter takes the
    /// star, and the mission is told MissionOK.
    /// </summary>
    static void Deliver(string mission)
    {
        Game.Touch("Boat", "Magnet");
        Game.Touch("Trash", "Boat");
        Game.Touch("Star");
        Game.Find(mission).SendMessage("MissionOK");
    }

    [Fact]
    public void TheMagnetTakesTheBoatToTheTrash()
    {
        ManageMission manage = Game.Start();
        Game.Launch(manage, 11);
        // Cargo controls appear after the intro and a tap. The grab hint shows 0.4 s after
        // entering GrabZone.
        Host.Wait(2.1f);
        Host.Tap();
        Host.Frame();
        Assert.True(Game.Find("AllControls"));
        Game.Touch("GrabZone");
        Host.Wait(0.4f);
        Assert.True(Game.Shows("Grab the boat with your magnet."));
        Aimant magnet = Game.Find<Aimant>("Magnet");
        Game.Touch("Boat", "Magnet");
        Assert.True(magnet.isMagnet && Game.Find<FixedJoint>("Boat"));
        // The second button releases the boat and removes its joint. Touching it straight
        // afterwards does not grab it again, nor does touching it 1.1 s after delivery.
        SecondButton();
        Assert.False(magnet.isMagnet || Game.Find<FixedJoint>("Boat"));
        Game.Touch("Boat", "Magnet");
        Assert.False(magnet.isMagnet);
        Game.Touch("Trash", "Boat");
        Assert.True(Game.Shows("Good Job ! Land on the pad"));
        Host.Wait(1.1f);
        Game.Touch("Boat", "Magnet");
        Assert.False(magnet.isMagnet);
        Game.Touch("Star");
        Game.Find("Mission").SendMessage("MissionOK");
        // A delivery with the star collected gives 2 stars.
        Assert.Equal(2, Config.winNbStar);
    }

    [Fact]
    public void UnloadingStarsFallWhenAVehicleFlipsAndADrownedOneLoses()
    {
        ManageMission manage = Game.Start();
        ((GameObject)Resources.Load("mission/M11-prefab")).transform.Find("Mission").GetComponent<DockerBoat>().delivery = false;
        Game.Launch(manage, 11);
        Game.Find("Boat").transform.eulerAngles = new Vector3(90, 0, 0);
        Host.Frame();
        Game.Touch("Boat", "Magnet");
        Game.Touch("Trash", "Boat");
        Game.Find("Mission").SendMessage("MissionOK");
        Assert.Equal(1, Config.winNbStar);
        Game.Find<DockerBoat>("Mission").missionFAILED();
        Host.Frame();
        Assert.True(Game.Shows("The vehicle drowned"));
    }

    [Fact]
    public void FindingEveryHiddenTargetWinsWithTimeStars()
    {
        ManageMission manage = Game.Start();
        Game.Launch(manage, 6);
        // The first hidden target keeps Step 1. The second wins at once, with 3 stars when found
        // quickly and 1 after 152 s.
        Game.Touch("Hidden1");
        Assert.Equal(1, Config.Step);
        Game.Touch("Hidden2");
        Assert.Equal(9, Config.Step);
        Assert.Equal(3, Config.winNbStar);
    }

    [Fact]
    public void ASlowFindGetsOneStar()
    {
        ManageMission manage = Game.Start();
        Game.Launch(manage, 6);
        Host.Wait(152);
        Game.Touch("Hidden1");
        Game.Touch("Hidden2");
        Assert.Equal(1, Config.winNbStar);
    }

    [Fact]
    public void FlyingCowRunsTheCargoRulesThroughItsFields()
    {
        ManageMission manage = Game.Start();
        // The M11 asset is replaced by the build from Scenes.Cargo(11, true), and the same grab,
        // trash and star sequence runs on it, ending with currentScore 1.
        Host.RegisterAsset("mission/M11-prefab", () => Scenes.Cargo(11, true));
        Game.Launch(manage, 11);
        Game.Touch("GrabZone");
        Host.Wait(0.4f);
        Assert.True(Game.Shows("Grab the boat with your magnet."));
        Game.Touch("Boat", "Magnet");
        Game.Touch("Trash", "Boat");
        Assert.True(Game.Shows("Good Job ! Land on the pad"));
        Game.Touch("Star");
        Assert.Equal(1, Config.currentScore);
    }

    [Fact]
    public void ABalloonPopsOnceAndCounts()
    {
        Game.Start();
        Game.Mission(new OneMission(), () =>
        {
            GameObject mission = Scenes.Obj("Mission");
            mission.AddComponent<AudioSource>();
            mission.AddComponent<DemolitionCount>();
            GameObject balloon = Scenes.Trigger("Balloon", mission);
            balloon.AddComponent<AudioSource>();
            balloon.AddComponent<DemolitionOne>().balloonExplode = Scenes.Obj("Explosion").transform;
            return mission;
        });
        // The second touch of the same balloon adds nothing. The single count plays both sounds
        // and spawns one explosion.
        Game.Touch("Balloon");
        Game.Touch("Balloon");
        Assert.Equal(1, Config.currentScore);
        Assert.True(Game.Find<AudioSource>("Mission").isPlaying && Game.Find<AudioSource>("Balloon").isPlaying);
        Assert.True(Game.Find("Explosion(Clone)"));
    }

    /// <summary>
    /// Builds a mission under a root with an EndMissionCopter pad. Only when the added component is
    /// a NoEscapeMagnet does it also get its OK sound, ChaseBeacon, a magnet and a Gangster
    /// vehicle.
    /// </summary>
    static GameObject Chase<T>(OneMission rules) where T : MonoBehaviour
    {
        return Game.Mission(rules, () =>
        {
            GameObject mission = Scenes.Mission(0), root = mission.transform.parent.gameObject;
            Scenes.Pad("EndMissionCopter", root);
            NoEscapeMagnet magnetChase = mission.AddComponent<T>() as NoEscapeMagnet;
            if (magnetChase)
            {
                magnetChase.audioOk = Scenes.Sound("OkSound", mission);
                magnetChase.myBeacon = Scenes.Obj("ChaseBeacon", mission);
                magnetChase.myRockets = Scenes.Magnet(root);
                Scenes.Vehicle("Gangster", root, 0, 0);
            }
            return root;
        });
    }

    [Fact]
    public void MagnetChaseCountsGrabbedOpponentsThenThePadBlinks()
    {
        Game.Start();
        // After the grab and release and the two isOUT calls, the chase gives 3 stars, shows the
        // beacon and the landing message, and turns the pad red. With opt2 = 1 and nothing caught,
        // finishOK loses.
        Chase<NoEscapeMagnet>(new OneMission { opt2 = 2, star3 = 2, star2 = 1 });
        Game.Touch("Gangster", "Magnet");
        SecondButton();
        Assert.False(Game.Find<Aimant>("Magnet").isMagnet);
        NoEscapeMagnet chase = Game.Find<NoEscapeMagnet>("Mission");
        chase.isOUT(false);
        chase.isOUT(true);
        Host.Frame();
        Assert.Equal(3, Config.winNbStar);
        Assert.True(Game.Find("ChaseBeacon") && Game.Shows("Good Work ! Land on the pad"));
        Assert.Equal(Color.red, Game.Find<Renderer>("EndMissionCopter").material.color);
        Game.Start();
        Chase<NoEscapeMagnet>(new OneMission { opt2 = 1 }).GetComponentsInChildren<NoEscapeMagnet>()[0].finishOK();
        Assert.Equal(6, Config.Step);
    }

    [Fact]
    public void BridgeWinsWithThePushedOpponentsOrLosesWithNone()
    {
        Game.Start();
        // One opponent pushed out with opt2 = 2, star3 = 2 and star2 = 1 wins with 2 stars. With
        // none pushed, finishOK loses.
        NoescapeMain bridge = Chase<NoescapeMain>(new OneMission { opt2 = 2, star3 = 2, star2 = 1 }).GetComponentsInChildren<NoescapeMain>()[0];
        Assert.True(Game.Shows("Push the opponents off the bridge !"));
        bridge.isOUT(true);
        bridge.finishOK();
        Assert.Equal(9, Config.Step);
        Assert.Equal(2, Config.winNbStar);
        Game.Start();
        Chase<NoescapeMain>(new OneMission { opt2 = 1 }).GetComponentsInChildren<NoescapeMain>()[0].finishOK();
        Assert.Equal(6, Config.Step);
    }

    [Fact]
    public void AWreckOnTheMagnetTellsTheMission()
    {
        Game.Start();
        // A bare Type 37 mission with a WreckMain and a wreck car on the magnet: the car touching
        // the magnet raises currentScore2 to 1 through AttachCar, joins the car by a FixedJoint
        // and removes its CollidersWheels.
        Game.Mission(new OneMission { Type = 37 }, () =>
        {
            GameObject mission = Scenes.Mission(0), root = mission.transform.parent.gameObject;
            mission.AddComponent<WreckMain>();
            Scenes.Magnet(root);
            GameObject car = Scenes.Vehicle("Wreck", root, 0, 0).gameObject;
            car.AddComponent<AIMain>();
            car.AddComponent<CarAIControlLighto>();
            Scenes.Obj("CollidersWheels", car);
            Scenes.Obj("Audio", car);
            return root;
        });
        Game.Touch("Wreck", "Magnet");
        Assert.Equal(1, Config.currentScore2);
        Assert.True(Game.Find<FixedJoint>("Wreck"));
        Assert.False(Game.Find("CollidersWheels"));
    }
}
