/*
 * Switches the helicopter scene between free flight and missions. Awake finds the mission start
 * points, GUI boxes and player components by name. The click handlers then move the player, toggle
 * controls and GUI, and load or destroy a mission prefab as the player enters, wins, loses,
 * retries or aborts. Progress is held in the shared Config.Step and Config.MissionStep values,
 * which later handlers read to pick a branch, while lastPos and lastRot hold the spot to return
 * to. A mission runs from PreLaunchMission or RetryMission through the loading box to
 * onClickLaunchMission, then to WinMission or LostMission and their end handlers.
 * SetupMission(true) saves helicopter and camera settings, and SetupMission(false) restores them.
 */
using UnityEngine;

public class ManageMission : MonoBehaviour
{

    /// <summary>
    /// Every StartMission under this object. The nearest-spawn searches start from element 0, so at
    /// least one child StartMission must exist.
    /// </summary>
    private StartMission[] allMission;

    public Material StarOn;
    public Material StarOff;
    private PlayerMoveCopter2 playerMove;

    private LoadingMissionGui myLoadingMissionGui;
    private WinGui myWinGui;
    private LostGui myLostGui;

    public StartMission currentMissionStart;

    private GameObject allControl;

    /// <summary>
    /// The spot to return to when a mission is aborted during loading, or when SpawnCar is asked
    /// for the last position. Several methods overwrite these values, and the last write wins.
    /// </summary>
    private Quaternion lastRot;
    private Vector3 lastPos;
    private Transform myPlayer;

    private Write myWrite;
    private MapGui myMap;

    private HelicopterController myHeli;
    private StarsMain starsMain;

    /// <summary>
    /// Saved star count per mission, indexed by list position in Config.AllMissions, not by Id.
    /// SetStarTab refreshes it.
    /// </summary>
    public int[] tabStar;

    private CameraMove myCam;
    private GameObject secondButton;
    public GameObject Radar1;
    public GameObject Radar2;
    public GameObject Radar3;

    public StartMission TutorialMission;

    [Header("DEBUG")]
    public bool DirectLaunch;
    public StartMission TestMission;
    public bool DontSpawnMission;

    public bool DirectWin;
    public bool DirectLost;

    public bool forceTutorial;

    private ManageGUI myGui;

    public PauseGui pause;

    public GameObject hangarPad;
    public Transform HangarPos;

    /// <summary>
    /// When reselectMission is true, PreLaunchMission logs one "Reselect Mission" event naming
    /// prevMission and then clears the flag.
    /// </summary>
    public bool reselectMission;
    public int prevMission;

    public float timeToShow;
    /// <summary>
    /// Gates the garage-prompt countdown in Update. It is set true only in Awake and cleared once
    /// the prompt shows, so the prompt appears at most once per instance.
    /// </summary>
    public bool canWait;
    public GameObject garageMessage;
    public GameObject garageButton;

    /// <summary>
    /// Indexed by Config.currentMISSION.Id in onClickWinEndMission, not by list position, so its
    /// length must exceed the largest mission Id (20 in the table).
    /// </summary>
    public bool[] moveMission;


    void Awake()
    {
        // Config.AllMissions must already be filled here: tabStar is sized from its Count, and
        // SetStarTab reads every entry.
        Config.toMenu = true;

        if (forceTutorial)
        {
            Config.missionTutorial = true;
        }

        // Every lookup here goes by GameObject name. GameObject.Find returns null for a renamed or
        // inactive object, and the chained GetComponent then throws.
        myMap = GameObject.Find("MapButton").GetComponent<MapGui>();

        allMission = GetComponentsInChildren<StartMission>();
        myPlayer = GameObject.Find("Player").transform;
        playerMove = myPlayer.GetComponent<PlayerMoveCopter2>();

        myLoadingMissionGui = GameObject.Find("LoadingMissionBox").GetComponent<LoadingMissionGui>();
        myWinGui = GameObject.Find("WinBox").GetComponent<WinGui>();
        myLostGui = GameObject.Find("LostBox").GetComponent<LostGui>();

        allControl = GameObject.Find("AllControls");

        myWrite = GameObject.Find("Main Camera").GetComponent<Write>();

        myHeli = myPlayer.GetComponent<HelicopterController>();

        starsMain = GameObject.Find("MainStars").GetComponent<StarsMain>();

        myCam = GameObject.Find("Main Camera").GetComponent<CameraMove>();
        secondButton = GameObject.Find("SecondButton");

        myGui = GameObject.Find("GuiControl").GetComponent<ManageGUI>();


        tabStar = new int[Config.AllMissions.Count];

        SetStarTab();

        IAS_Manager.RefreshBanners(0, 1, false, null);
        GameObject.Find("IASAdvertWinLost").SetActive(false);
        // The non-short-circuit & on two bools gives the same result as && here. The countdown
        // runs only when the garage has been neither shown nor visited.
        if (!GarageAnalytics.showedGarage & !GarageAnalytics.visitedGarage)
        {
            canWait = true;
        }
    }

    void Update()
    {
        waitingGarageMessage();
    }

    void waitingGarageMessage()
    {

        // Counts GarageAnalytics.gameplayTime down by the frame time. Once it reaches zero or
        // below, the prompt shows and canWait turns off. For example, 3 seconds left at 60 fps
        // takes about 180 frames.
        if (canWait)
        {
            if (GarageAnalytics.gameplayTime > 0)
            {
                GarageAnalytics.gameplayTime -= Time.deltaTime;
            }
            else
            {
                showGarageMessage();
                canWait = false;
            }
        }
    }

    public void showGarageMessage()
    {
        garageMessage.SetActive(true);
        GarageAnalytics.ShowMessage();
        // showGarageMessage is public and can be called directly, so it clears canWait itself;
        // otherwise the Update countdown could show the prompt a second time.
        canWait = false;
    }

    public void clickOk()
    {
        GarageAnalytics.messageOk();
    }

    public void clickCancel()
    {
        garageMessage.SetActive(false);
        GarageAnalytics.messageCancel();
    }

    void Start()
    {

        // Debug path: starts TestMission at once, with no loading delay. DirectWin and DirectLost
        // schedule a result 5 seconds later. Because DirectLaunch is true, onClickLaunchMission
        // does not instantiate the mission prefab.
        if (DirectLaunch)
        {
            currentMissionStart = TestMission;

            // recupere les valeurs de la mission
            int PosId = Utils.MissionGetPosFromId(currentMissionStart.ID);

            Config.currentMISSION = Config.AllMissions[PosId];

            Config.nbMission = currentMissionStart.nbMission;

            // debug mission lost
            if (DirectWin)
            {
                Invoke("WinMission", 5f);
            }

            if (DirectLost)
            {
                Invoke("LostMission", 5f);
            }


            onClickLaunchMission();

            return;
        }


        // Tutorial path: mirrors the debug path with TutorialMission. The prefab is loaded because
        // DirectLaunch is false.
        if (Config.missionTutorial)
        {

            currentMissionStart = TutorialMission;

			// recupere les valeurs de la mission
			int PosId = Utils.MissionGetPosFromId(currentMissionStart.ID);

			Config.currentMISSION = Config.AllMissions[PosId];

            Config.nbMission = currentMissionStart.nbMission;


            onClickLaunchMission();

            return;

        }


        // besoin d avoir le point le plus proche
        if (!DontSpawnMission)
        {
            // Without spawnHangar, the player goes to the nearest mission ReSpawn. When the flag
            // is set, lastPos and lastRot are taken from HangarPos, the last-position branch of
            // SpawnCar is used, and the flag is cleared so the hangar spawn happens only once.
            if (!Config.spawnHangar)
            {
                SpawnCar(null, false);
            }
            else
            {
                //spawn hangar
                lastPos = HangarPos.position;
                lastRot = HangarPos.rotation;

                SpawnCar(null, true);

                Config.spawnHangar = false;
            }

        }


    }

    void SetStarTab()
    {

        for (int i = 0; i < Config.AllMissions.Count; i++)
        {
			// A missing key reads as 0 stars. The key uses the mission Id, while the array index
			// is the list position.
			tabStar [i] = PlayerPrefs.GetInt ("mission_" + Config.AllMissions [i].Id.ToString () , 0);
        }
    }


    public void PreLaunchMission(StartMission thisMission)
    {
        // A per-mission entry counter in PlayerPrefs: the first entry stores 1 and logs "Enter
        // Mission". The third entry reads 2, stores 3 and logs "Enter Mission Again" with "session
        // 3".
        if (PlayerPrefs.HasKey("MissionEnter" + thisMission.ID))
        {
            int value = PlayerPrefs.GetInt("MissionEnter" + thisMission.ID);
            value++;

            GoogleAnalytics.Instance.LogEvent("Enter Mission Again", "Mission " + thisMission.ID, "session " + value, 0);
            PlayerPrefs.SetInt("MissionEnter" + thisMission.ID, value);
        }
        else
        {
            PlayerPrefs.SetInt("MissionEnter" + thisMission.ID, 1);
            GoogleAnalytics.Instance.LogEvent("Enter Mission", "Mission " + thisMission.ID, "", 0);
        }

        if (reselectMission)
        {
            GoogleAnalytics.Instance.LogEvent("Reselect Mission", "Mission " + prevMission + " was reselected on mission " + thisMission.ID, "", 0);
            reselectMission = false;
        }

        allControl.SetActive(false);
        Config.showGUI = false;

        // Step 8 with MissionStep 1 marks the loading delay. onClickAbortMission checks Step == 8
        // to cancel it.
        Config.MissionStep = 1;
        Config.Step = 8;

        GetComponent<AudioSource>().Play();

        currentMissionStart = thisMission;

        // recupere les valeurs de la mission
        int PosId = Utils.MissionGetPosFromId(thisMission.ID);

        Config.currentMISSION = Config.AllMissions[PosId];

        Config.nbMission = thisMission.nbMission;

        playerMove.Reset();


        // lastPos and lastRot are captured now and again when the delayed call fires two seconds
        // later. The later capture is the one an abort returns to.
        Invoke("LaunchLoadingMission", 2f);

        lastRot = myPlayer.rotation;
        lastPos = myPlayer.position;
    }


    /// <summary>
    /// Same hide-and-delay sequence as PreLaunchMission, but Step is left unchanged and control is
    /// handed to the pause menu's garage action.
    /// </summary>
    public void PreLaunchGarage()
    {
        allControl.SetActive(false);
        Config.showGUI = false;

        GetComponent<AudioSource>().Play();

        playerMove.Reset();


        Invoke("LaunchLoadingGarage", 2f);

        lastRot = myPlayer.rotation;
        lastPos = myPlayer.position;
    }


    void LaunchLoadingGarage()
    {

        lastRot = myPlayer.rotation;
        lastPos = myPlayer.position;



        myHeli.StopSounds();
        myWrite.Clear();

        // Read and cleared in Start, which then spawns the player at HangarPos.
        Config.spawnHangar = true;

        pause.onClick_Garage();
    }

    void LaunchLoadingMission()
    {

        lastRot = myPlayer.rotation;
        lastPos = myPlayer.position;

        myHeli.StopSounds();

        // Mode 0 is the mission loading box; LoadingFuelStart uses mode 1 for refuelling.
        myLoadingMissionGui.showLoadingMission(true,0);
        myWrite.Clear();

    }



    public void onClickLaunchMission()
    {

        GoogleAnalytics.Instance.LogScreen("Ingame - Mission " + Config.nbMission);

        playerMove.Repair();
        // The player is placed at the mission's SpawnStart before SetupMission(true), which may
        // then lift it with StartAir if the mission asks for that.
        myPlayer.rotation = currentMissionStart.SpawnStart.rotation;
        myPlayer.position = currentMissionStart.SpawnStart.position;

        myLoadingMissionGui.showLoadingMission(false,0);

        ActiveAllMissions(false);

        Config.Step = 5;
        Config.MissionStep = 2;

        allControl.SetActive(true);
        Config.showGUI = true;

        Config.refreshObjectQualityTime = 999f;

        if (!DirectLaunch)
        {

            // The path must exist under a Resources folder; for example, ID 7 loads
            // "mission/M7-prefab". The name is overwritten to drop the "(Clone)" suffix
            // Instantiate adds, because ClearMission finds the object by this exact name to
            // destroy it.
            GameObject current = (GameObject)(Instantiate(Resources.Load("mission/M" + currentMissionStart.ID + "-prefab")));
            current.name = "M" + currentMissionStart.ID + "-prefab";
        }

        SetupMission(true);

		myMap.isActive = false;

        garageButton.SetActive(false);

    }

    public void onClickAbortMission()
    {

        // Three cases. During the loading delay (Step 8), return to lastPos. Inside a mission
        // (MissionStep not 0), go to that mission's ReSpawn and remove it. Otherwise, use the
        // nearest spawn.
        if (Config.Step == 8)
        {
            // CancelInvoke with no arguments stops every pending Invoke on this MonoBehaviour,
            // including a debug WinMission or LostMission, not only LaunchLoadingMission.
            CancelInvoke();
            SpawnCar(null, true);
            myLoadingMissionGui.showLoadingMission(false, 0);
        }
        else
        {
            if (Config.MissionStep != 0)
            {
                SpawnCar(currentMissionStart, false);
                ClearMission();
            }
            else
            {
                SpawnCar(null, false);
            }
        }
    }



    void ClearMission()
    {
        GoogleAnalytics.Instance.LogScreen("Ingame - FreeFlight");
        // SetupMission(false) runs before the prefab is destroyed, and both read
        // currentMissionStart, so that field must still point to the mission being cleared.
        SetupMission(false);

        Destroy(GameObject.Find("M" + currentMissionStart.ID + "-prefab"));

		myMap.isActive = true;

        garageButton.SetActive(true);
    }


    public void moveMissionCam()
    {
        // Turns the player toward the nearest mission ReSpawn. A spawn at distance 10000 or more
        // is never picked; if none is closer, element 0's ReSpawn is used.
        float minDist = 10000;
        Transform tempClosest = allMission[0].ReSpawn;

        foreach (StartMission item in allMission)
        {
            float tempDist = Utils.DistanceFast(myPlayer.position, item.ReSpawn.position);

            if (tempDist < minDist)
            {
                minDist = tempDist;
                tempClosest = item.ReSpawn;
            }
        }


        Quaternion lookO = Quaternion.LookRotation(tempClosest.position - myPlayer.position);

        // Zeroing x and z leaves only the y and w parts of the quaternion, which describe a turn
        // about the vertical axis, so the copter is not tilted.
        lookO.x = 0;
        lookO.z = 0;

        myPlayer.rotation = lookO;
    }


    public void SpawnCar(StartMission spawn, bool spawnLastPos)
    {
        // spawnLastPos takes priority over spawn. With neither, the nearest ReSpawn is found the
        // same way as in moveMissionCam.
        if (spawnLastPos)
        {
            myPlayer.rotation = lastRot;
            myPlayer.position = lastPos;
            // The camera height is set 30 above the spawn; for example, a spawn at y 12 gives 42.
            Camera.main.GetComponent<CameraMove>().currentHeight = lastPos.y + 30; // reseter camera
        }
        else
        {
            // Unity's object truth test, so a destroyed StartMission counts as absent, just like
            // null.
            if (spawn)
            {
                myPlayer.rotation = spawn.ReSpawn.rotation;
                myPlayer.position = spawn.ReSpawn.position;
                Camera.main.GetComponent<CameraMove>().currentHeight = spawn.ReSpawn.position.y + 30; // reseter camera
            }
            else
            {
                // recupere spawn le plus proche
                float minDist = 10000;
                Transform tempClosest = allMission[0].ReSpawn;

                foreach (StartMission item in allMission)
                {
                    float tempDist = Utils.DistanceFast(myPlayer.position, item.ReSpawn.position);

                    if (tempDist < minDist)
                    {
                        minDist = tempDist;
                        tempClosest = item.ReSpawn;
                    }
                }

                myPlayer.rotation = tempClosest.rotation;
                myPlayer.position = tempClosest.position;
                Camera.main.GetComponent<CameraMove>().currentHeight = tempClosest.position.y + 30; // reseter camera
                playerMove.Repair();
            }

        }

        Config.refreshObjectQualityTime = 999f;

        myWrite.Clear();
        // Every branch ends in free flight: Step 5, MissionStep 0, mission markers and stars
        // shown, and controls enabled.
        Config.Step = 5;
        Config.MissionStep = 0;

        ActiveAllMissions(true);

        playerMove.Reset(); 
        playerMove.Repair();

        allControl.SetActive(true);
        Config.showGUI = true;

        // Velocities are zeroed so the copter does not carry momentum from before the teleport.
        myPlayer.GetComponent<Rigidbody>().velocity = Vector3.zero;
        myPlayer.GetComponent<Rigidbody>().angularVelocity = Vector3.zero;

    }



    public void WinMission()
    {
        // Only shows the win box and locks input. The mission prefab stays until
        // onClickWinEndMission or onClickRetryMission clears it.
        Config.Step = 9;
        Config.MissionStep = 3;
        myWinGui.showWin(true);
        playerMove.Reset();
        allControl.SetActive(false);
		Config.showGUI = false;
    }

    public void onClickWinEndMission()
    {


        fixico.fix();
        LigtoFastTraffic.desibleSpawn = false;
        LigtoFastTraffic.inMission = false;
        myWinGui.showWin(false);

        // Indexed by mission Id. When the entry is true, the copter is turned toward the nearest
        // mission spawn before free flight resumes.
        if (moveMission [Config.currentMISSION.Id])
        {
            moveMissionCam();
        }

        ClearMission();
        myWrite.Clear();
        Config.Step = 5;
        Config.MissionStep = 0;
        ActiveAllMissions(true);
        allControl.SetActive(true);

        // One-shot overrides: zero and identity mean "none", and each value is reset right after
        // use so it applies once.
        if (Config.ForcePositionCopter != Vector3.zero)
        {
            myPlayer.position = Config.ForcePositionCopter;
            Config.ForcePositionCopter = Vector3.zero;
        }
        if (Config.ForceRotationCopter != Quaternion.identity)
        {
            myPlayer.rotation = Config.ForceRotationCopter;
            Config.ForceRotationCopter = Quaternion.identity;
        }

        Config.showGUI = true;

        Config.refreshObjectQualityTime = 999f;
    }


    public void LostMission()
    {
        // MissionStep is left unchanged, so onClickLostEndRetry can tell a loss during a mission
        // (non-zero) from one while MissionStep is 0.
        Config.Step = 6;

        allControl.SetActive(false);
        Config.showGUI = false;

        playerMove.Reset();

        myLostGui.showLost(true);
    }

    public void onClickLostEndRetry()
    {
        fixico.fix();
        GameObject.Find("Player").GetComponent<HelicopterController>().setCan();

        myLostGui.showLost(false);

        // A loss during a mission reloads that mission from its ReSpawn. Otherwise the player is
        // sent to the nearest spawn.
        if (Config.MissionStep != 0)
        {
            RetryMission(false);
        }
        else
        {
            SpawnCar(null, false);
        }
    }


    public void onClickLostEndAbort()
    {
        fixico.fix();
        LigtoFastTraffic.desibleSpawn = false;
        LigtoFastTraffic.inMission = false;
        GameObject.Find("Player").GetComponent<HelicopterController>().setCan();

        myLostGui.showLost(false);
        onClickAbortMission();
    }


    public void onClickRetryMission()
    {

        fixico.fix();
        GameObject.Find("Player").GetComponent<HelicopterController>().setCan();

        myWinGui.showWin(false);
        RetryMission(true);

    }

    public void onClickRetryMissionDuringMission()
    {

        fixico.fix();
        GameObject.Find("Player").GetComponent<HelicopterController>().setCan();

        playerMove.Reset();

        RetryMission(false);
    }

    void RetryMission(bool setLastPos)
    {
        // setLastPos true (from the win box) keeps the player's current spot as lastPos. False
        // uses the mission's ReSpawn, so an abort during the reload lands there. The loading box
        // then shows with Step 8, as in PreLaunchMission, but without the two-second delay.
        ClearMission();

        Config.MissionStep = 1;
        Config.Step = 8;

        if (currentMissionStart && !setLastPos)
        {
            lastRot = currentMissionStart.ReSpawn.rotation;
            lastPos = currentMissionStart.ReSpawn.position;
        }
        else
        {
            lastRot = myPlayer.rotation;
            lastPos = myPlayer.position;
        }

        myHeli.StopSounds();


        myLoadingMissionGui.showLoadingMission(true,0);
        myWrite.Clear();
        allControl.SetActive(false);
        Config.showGUI = false;

        Config.refreshObjectQualityTime = 999f;
    }


    public void LoadingRefuel()
    {
        allControl.SetActive(false);
        Config.showGUI = false;
        // Step 10 while "Need gas !" shows. After 1.8 seconds LoadingFuelStart replaces it with
        // the loading box in mode 1, and onClickLoadingRefuelEnd returns to Step 5 with
        // MissionStep 0.
        Config.Step = 10;
        playerMove.Reset();

        myWrite.ecrireLimit(true, "Need gas !");

        Invoke("LoadingFuelStart", 1.8f);

    }


    void LoadingFuelStart()
    {
        myWrite.ecrireLimit(false, "");

        myLoadingMissionGui.showLoadingMission(true, 1);
    }

    public void onClickLoadingRefuelEnd()
    {
        myLoadingMissionGui.showLoadingMission(false, 1);

        Config.Step = 5;
        Config.MissionStep = 0;
        allControl.SetActive(true);
        Config.showGUI = true;
    }






    void ActiveAllMissions(bool yes)
    {
        if (yes)
        {
            // SetStarTab runs before the markers are reactivated, so tabStar already holds any
            // stars saved during the mission just ended.
            SetStarTab();

            foreach (StartMission item in allMission)
            {
                item.gameObject.SetActive(true);
            }

            hangarPad.SetActive(true);
        }
        else
        {
            hangarPad.SetActive(false);

            foreach (StartMission item in allMission)
            {
                item.gameObject.SetActive(false);
            }
        }

        starsMain.ActiveAllStars(yes);
    }


    /// <summary>
    /// Saved by SetupMission(true) and restored by SetupMission(false). They start at 0, so a
    /// teardown with no earlier setup would apply zeros.
    /// </summary>
    float old_speed;
    float old_CamAngleY;
    float old_CamUpY;

    void SetupMission(bool setup)
    {
        // Calls must pair: setup when a mission starts, teardown when it is cleared. Speed is
        // restored only when the mission changed it (Speed_M non-zero). The camera angle and up
        // offset are always restored, and the right offset is reset to 0.
        if (setup)
        {
            // save old
            old_speed = myHeli.FORWARD_MAXSPEED;
            old_CamAngleY = myCam.AngleDefault;
            old_CamUpY = myCam.UpDefault;

            // cacher les murs du garage
            if (currentMissionStart.HideObject_M != null)
            {
                foreach (GameObject item in currentMissionStart.HideObject_M)
                {
                    item.SetActive(false);
                }
            }


            // vitesse
            if (currentMissionStart.Speed_M != 0)
            {

                myHeli.FORWARD_MAXSPEED = currentMissionStart.Speed_M;
                myHeli.ChangeAllMaxspeed();

            }

            // CamAngleY applies only when positive, while CamUpY and CamRight apply for any
            // non-zero value, negatives included.
            if (currentMissionStart.CamAngleY > 0)
            {
                myCam.SetAngle(currentMissionStart.CamAngleY);
            }

            if (currentMissionStart.CamUpY != 0)
            {
                myCam.UpDefault = currentMissionStart.CamUpY;
            }

            if (currentMissionStart.CamRight != 0)
            {
                myCam.RightDefault = currentMissionStart.CamRight;
            }

            // bouton SP
            secondButton.SetActive(Config.currentMISSION.HasSB);

            myHeli.CanCrash = currentMissionStart.CanCrash;

            // put the player and engine in air
            if (currentMissionStart.StartAir)
            {
                myHeli.StartAir();
            }

        }
        else
        {
            // cacher les murs du garage
            if (currentMissionStart.HideObject_M != null)
            {
                foreach (GameObject item in currentMissionStart.HideObject_M)
                {
                    item.SetActive(true);
                }
            }

            // vitesse
            if (currentMissionStart.Speed_M != 0)
            {
                myHeli.FORWARD_MAXSPEED = old_speed;
                myHeli.ChangeAllMaxspeed();
            }

            // The teardown re-enables crashing whatever the mission set.
            myHeli.CanCrash = true;

            myCam.StopDecroche(false);

            myCam.SetAngle(old_CamAngleY);
            myCam.UpDefault = old_CamUpY;
            myCam.RightDefault = 0;

            // bouton SP
            secondButton.SetActive(false);

            allControl.SetActive(true);

            // bouton helico right
            if (Config.PadMode == 2)
            {
                // PadMode 2 keeps the right pad hidden in free flight; every other mode shows it.
                myGui.guiRightPad.gameObject.SetActive(false);
            }
            else
            {
                myGui.guiRightPad.gameObject.SetActive(true);
            }

            // gauche
            myGui.guiLeftPad.gameObject.SetActive(true);
            myGui.guiCenterPad.gameObject.SetActive(true);

        }
    }

}
