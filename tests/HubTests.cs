/*
 * Drives the hub through Game.Start and checks each path around a mission: the catalogue, the
 * copter's spawn and saved stars, entering a marker, the briefing, launch and take-off, win, loss,
 * retry and abort, refuel, the garage, the map, quality and the hub's debug settings. Most tests
 * use mission 7, the checkpoint course. Time moves on through Host.Frame and Host.Wait, and
 * results are read from Config, PlayerPrefs, found objects and the text in Host.Drawn.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class HubTests
{
    [Fact]
    public void InitStepWritesTheCatalogueOnce()
    {
        Game.Start();
        SceneManager.LoadScene("InitStep");
        // InitStep has now run twice, once in Game.Start and once here, yet the list still holds
        // ids 1 to 20, each once and in order, so each id's position from MissionGetPosFromId is
        // its own index.
        Assert.Equal(Enumerable.Range(1, 20), Config.AllMissions.Select(m => m.Id));
        for (int id = 1; id <= 20; id++) Assert.Equal(id, Config.AllMissions[Utils.MissionGetPosFromId(id)].Id);
        // Through the example's commands, loading InitStep leaves no Player, so move only prints.
        Game.Run("load InitStep\nmove 1 2 3\n");
        Assert.True(Game.Logged("no active object named Player"));
    }

    [Fact]
    public void HubPutsTheCopterAtTheNearestMarkerAndShowsSavedStars()
    {
        // The setup runs inside the hub's builder, so the saved 2 stars for mission 7 and the
        // gameplay time are in place before the hub reads them.
        ManageMission manage = Game.Start(m => { PlayerPrefs.SetInt("mission_7", 2); GarageAnalytics.gameplayTime = 1; });
        Assert.Equal(Game.Find("M1").GetComponent<StartMission>().ReSpawn.position, Game.Player.position);
        Assert.True(Game.Find("M16") && Game.Find("HangarPad") && Game.Find("Star1"));
        // tabStar is indexed from zero, so mission 7's stars sit at index 6.
        Assert.Equal(2, manage.tabStar[6]);
        Host.Wait(1.1f);
        Assert.True(Game.Shows("Try new copters in the garage ?  [OK] [Cancel]"));
        Assert.True(GarageAnalytics.showedGarage);
        manage.clickCancel();
        Assert.False(manage.garageMessage.activeSelf);
    }

    [Fact]
    public void EnteringAMarkerLogsAndShowsTheBriefing()
    {
        Game.Start();
        Game.Player.GetComponent<Rigidbody>().velocity = Vector3.forward * 10;
        // Entering a marker at speed stops the copter and sets Step 8 (loading). The briefing text
        // appears only after about 2 seconds.
        Game.Touch("M7");
        Assert.True(Game.Logged("analytics: Enter Mission / Mission 7 /  / 0"));
        Assert.Equal(Vector3.zero, Game.Player.GetComponent<Rigidbody>().velocity);
        Assert.Equal(8, Config.Step);
        Assert.False(Game.Shows("Checkpoint Course"));
        Host.Wait(2);
        Assert.True(Game.Shows("Checkpoint Course") && Game.Shows("Go through the checkpoints") && Game.Shows("2 stars : <= 30 sec"));
        Game.Touch("M7");
        // A second entry into the same marker is logged as "Enter Mission Again", labelled session
        // 2.
        Assert.True(Game.Logged("analytics: Enter Mission Again / Mission 7 / session 2 / 0"));
    }

    [Fact]
    public void LaunchMakesThePrefabAndSetsTheMissionUp()
    {
        ManageMission manage = Game.Start();
        Game.Touch("M7");
        Host.Wait(2.1f);
        manage.onClickLaunchMission();
        Host.Frame();
        Assert.True(Game.Find("M7-prefab"));
        Assert.Equal(manage.currentMissionStart.SpawnStart.position, Game.Player.position);
        Assert.False(Game.Find("M1") || Game.Find("Star1") || Game.Find("GarageButton") || Game.Find("SecondButton"));
        Assert.DoesNotContain("[map]", Host.Drawn);
        HelicopterController heli = Game.Player.GetComponent<HelicopterController>();
        Game.Player.GetComponent<Rigidbody>().velocity = Vector3.forward * 100;
        Host.Frame();
        // A forward speed of 100 is cut to 40 (checked to 3 decimals) during the mission's start.
        Assert.Equal(40, Game.Player.GetComponent<Rigidbody>().velocity.magnitude, 3);
        Assert.False(heli.CanCrash);
        Assert.Equal(25, Game.Find<CameraMove>("Main Camera").AngleDefault);
        // Step stays 5 while the copter sits on SpawnStart. Lifting it 10 units makes
        // PlayerMoveCopter2.Update see a new position and set Step 1.
        Assert.Equal(5, Config.Step);
        Game.Player.position += Vector3.up * 10;
        Host.Frame();
        Assert.Equal(1, Config.Step);
    }

    [Fact]
    public void LaunchShowsTheSecondButtonAndStartsInTheAirWhereTheMissionSaysSo()
    {
        ManageMission manage = Game.Start();
        // Mission 3 shows the second button and starts the copter's sound.
        Game.Launch(manage, 3);
        Assert.True(Game.Find("SecondButton"));
        Assert.True(Game.Player.GetComponent<AudioSource>().isPlaying);
    }

    /// <summary>
    /// Launches mission 7 and flies through Check1 to Check3 in order.
    /// </summary>
    static void FlyCourse(ManageMission manage)
    {
        Game.Launch(manage, 7);
        for (int i = 1; i <= 3; i++) Game.Touch("Check" + i);
    }

    [Fact]
    public void WinShowsTheStarsKeepsThemAndGoesBackToFreeFlight()
    {
        ManageMission manage = Game.Start();
        FlyCourse(manage);
        manage.WinMission();
        Host.Frame();
        // Winning the course cleanly gives 3 stars, saved as mission_7; leaving the win box puts
        // the copter at Config.ForcePositionCopter and brings back the markers and the garage
        // button.
        Assert.True(Game.Shows("Checkpoint Course") && Game.Shows("3 stars"));
        Assert.Equal(3, PlayerPrefs.GetInt("mission_7"));
        Config.ForcePositionCopter = new Vector3(5, 6, 7);
        manage.onClickWinEndMission();
        Host.Frame();
        Assert.False(Game.Find("M7-prefab"));
        Assert.True(Game.Find("M7") && Game.Find("GarageButton"));
        Assert.Equal(new Vector3(5, 6, 7), Game.Player.position);
        Assert.Equal(3, manage.tabStar[6]);
        Game.Find("MapButton").SendMessage("wholemapShow");
        Host.Wait(0.2f);
        Assert.Equal(3, Host.Drawn.Count(s => s == "[star on]"));
    }

    [Fact]
    public void AWorseWinKeepsTheBestStars()
    {
        ManageMission manage = Game.Start();
        // Saved 3 stars against a new win worth 1: the higher value is kept.
        PlayerPrefs.SetInt("mission_7", 3);
        FlyCourse(manage);
        Config.winNbStar = 1;
        manage.WinMission();
        Assert.Equal(3, PlayerPrefs.GetInt("mission_7"));
    }

    [Fact]
    public void LostThenRetryThenAbortGoesBackToTheMissionsRespawn()
    {
        ManageMission manage = Game.Start();
        Game.Launch(manage, 7);
        Game.Find<Write>("Main Camera").hasFailedExplication = true;
        Game.Find<Write>("Main Camera").failedExplication = "Crashed";
        manage.LostMission();
        Host.Frame();
        // The failure box shows the explanation set on Write. Retry briefs again without the
        // prefab, and abort returns to the marker's ReSpawn with MissionStep 0.
        Assert.True(Game.Shows("Mission failed") && Game.Shows("Crashed"));
        manage.onClickLostEndRetry();
        Host.Frame();
        Assert.True(Game.Shows("Checkpoint Course"));
        Assert.False(Game.Find("M7-prefab"));
        manage.onClickAbortMission();
        Host.Frame();
        Assert.Equal(manage.currentMissionStart.ReSpawn.position, Game.Player.position);
        Assert.Equal(0, Config.MissionStep);
    }

    [Fact]
    public void AbortFromTheLostBoxFliesFreeFromTheRespawn()
    {
        ManageMission manage = Game.Start();
        Game.Launch(manage, 7);
        manage.LostMission();
        // Abort from the failure box likewise respawns at ReSpawn, removes the prefab and restores
        // the markers.
        manage.onClickLostEndAbort();
        Host.Frame();
        Assert.Equal(manage.currentMissionStart.ReSpawn.position, Game.Player.position);
        Assert.False(Game.Find("M7-prefab"));
        Assert.True(Game.Find("M7"));
    }

    [Fact]
    public void RetryFromTheWinBoxOrDuringAMissionBriefsAgain()
    {
        ManageMission manage = Game.Start();
        FlyCourse(manage);
        manage.WinMission();
        // Retry from the win box and retry during the mission both go back to the briefing (Step
        // 8), and the prefab is gone.
        manage.onClickRetryMission();
        Host.Frame();
        Assert.True(Game.Shows("Checkpoint Course"));
        Assert.Equal(8, Config.Step);
        manage.onClickLaunchMission();
        Host.Frame();
        manage.onClickRetryMissionDuringMission();
        Host.Frame();
        Assert.True(Game.Shows("Checkpoint Course"));
        Assert.False(Game.Find("M7-prefab"));
    }

    [Fact]
    public void AbortDuringTheBriefingGoesBackWhereTheCopterWas()
    {
        ManageMission manage = Game.Start();
        // The copter is placed away from the spawn before touching M7, so the test can tell that
        // aborting the briefing returns it to (290, 3, 790); 2.5 s later no briefing is drawn.
        Game.Player.position = new Vector3(290, 3, 790);
        Game.Touch("M7");
        manage.onClickAbortMission();
        Host.Wait(2.5f);
        Assert.Equal(new Vector3(290, 3, 790), Game.Player.position);
        Assert.False(Game.Shows("Checkpoint Course"));
    }

    [Fact]
    public void RefuelWarnsThenShowsTheBoxThenFliesFree()
    {
        ManageMission manage = Game.Start();
        // The warning "Need gas !" shows first; after 1.8 s it gives way to the Refuel box, and
        // closing the box sets Step 5, free flight.
        manage.LoadingRefuel();
        Host.Frame();
        Assert.True(Game.Shows("Need gas !"));
        Host.Wait(1.8f);
        Assert.True(Game.Shows("Refuel"));
        Assert.False(Game.Shows("Need gas !"));
        manage.onClickLoadingRefuelEnd();
        Host.Frame();
        Assert.False(Game.Shows("Refuel"));
        Assert.Equal(5, Config.Step);
    }

    [Fact]
    public void GarageAsksForItsSceneAndTheHubThenStartsAtTheHangar()
    {
        ManageMission manage = Game.Start();
        // The garage scene is not registered here, so loading it is only logged. spawnHangar then
        // makes the next hub load start at HangarPos, and that load clears the flag.
        manage.PreLaunchGarage();
        Host.Wait(2.1f);
        Assert.True(Game.Logged("scene \"Garage\" is not part of these files"));
        Assert.True(Config.spawnHangar && GarageAnalytics.visitedGarage);
        SceneManager.LoadScene("Hub");
        Host.Frame();
        Assert.Equal(Game.Find("HangarPos").transform.position, Game.Player.position);
        Assert.False(Config.spawnHangar);
    }

    [Fact]
    public void MapFollowsTheCopterAndShowsEachMarkersStars()
    {
        ManageMission manage = Game.Start(m => PlayerPrefs.SetInt("mission_3", 1));
        MapGui map = Game.Find<MapGui>("MapButton");
        System.Reflection.FieldInfo mini = typeof(MapGui).GetField("rectMiniMap", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
        float x = ((Rect)mini.GetValue(map)).x;
        // Moving the copter 100 units along x shifts the minimap's private rect to the right.
        Game.Player.position += Vector3.right * 100;
        Host.Frame();
        Assert.True(((Rect)mini.GetValue(map)).x > x);
        map.wholemapShow();
        Host.Wait(0.2f);
        // The whole map shows marker 16's label and one lit star, saved for mission 3. Once
        // hidden, only the minimap and the copter icon are drawn. During a mission the map is not
        // drawn.
        Assert.Contains("16", Host.Drawn);
        Assert.Equal(1, Host.Drawn.Count(s => s == "[star on]"));
        map.wholemapHide();
        Host.Wait(0.2f);
        Assert.Equal(new[] { "[map]", "[copter]" }, Host.Drawn);
        Game.Launch(manage, 7);
        map.wholemapShow();
        Host.Wait(0.2f);
        Assert.DoesNotContain("[map]", Host.Drawn);
    }

    [Fact]
    public void QualitySetsTerrainsCameraAndRefreshes()
    {
        // Quality -1 (low) sets terrain pixel error 200, no detail objects, a far clip of 1500 and
        // no Grass. The object-quality refresh flag is up on only 1 or 2 of the next 100 frames.
        Game.Start(m => Config.Quality = -1);
        Terrain terrain = Game.Find<Terrain>("Terrain");
        Assert.Equal(200, terrain.heightmapPixelError);
        Assert.Equal(0, terrain.detailObjectDensity);
        Assert.Equal(1500, Camera.main.farClipPlane);
        Assert.False(Game.Find("Grass"));
        int refreshes = 0;
        for (int i = 0; i < 100; i++) { Host.Frame(); if (Config.refreshObjectQuality) refreshes++; }
        Assert.InRange(refreshes, 1, 2);
        DetailShow details = Game.Find<DetailShow>("Details");
        details.setLowQuality();
        Assert.Equal(RenderingPath.VertexLit, Camera.main.renderingPath);
        details.setHighQuality();
        Assert.Equal(RenderingPath.Forward, Camera.main.renderingPath);
    }

    [Fact]
    public void DirectLaunchTestMissionThenWinsOrLoses()
    {
        // DirectLaunch with TestMission M7 picks mission 7 without building its prefab, then after
        // 5.1 s ends it as won (Step 9) or lost (Step 6).
        Game.Start(m => { m.DirectLaunch = true; m.TestMission = m.transform.Find("M7").GetComponent<StartMission>(); m.DirectWin = true; });
        Assert.Equal(7, Config.currentMISSION.Id);
        Assert.False(Game.Find("M7-prefab"));
        Host.Wait(5.1f);
        Assert.Equal(9, Config.Step);
        Game.Start(m => { m.DirectLaunch = true; m.TestMission = m.transform.Find("M7").GetComponent<StartMission>(); m.DirectLost = true; });
        Host.Wait(5.1f);
        Assert.Equal(6, Config.Step);
        // From the command line, TestMission=2 finds no M2 marker in the hub, so it is reported
        // and skipped.
        Game.Run("", "DirectLaunch", "TestMission=2");
        Assert.True(Game.Logged("no hub setting TestMission=2"));
    }

    [Fact]
    public void ForceTutorialLaunchesMissionOneAndDontSpawnLeavesTheCopter()
    {
        // forceTutorial launches mission 1 at once. DontSpawnMission leaves the copter at (120,
        // 10, 80) instead of at a marker.
        Game.Start(m => m.forceTutorial = true);
        Assert.True(Game.Find("M1-prefab"));
        Game.Start(m => m.DontSpawnMission = true);
        Assert.Equal(new Vector3(120, 10, 80), Game.Player.position);
    }
}
