/*
 * Runs the convoy escort mission. Awake registers the mission with the player's helicopter script,
 * and Start resets the scores, shows instructions and starts a camera intro. Update ends the intro
 * after a click or a timeout. Targets, stars and the player call the public methods, which stop
 * the AI cars, record stars and write the win or loss results into Config. isFinnished stops
 * Update once the mission is decided.
 */
using UnityEngine;

public class DemolitionHeli : MonoBehaviour 
{
    private Write myWrite;
	private bool isFinnished ;
	public bool StepIntro=true;
	public AudioSource audioOk;
	public GameObject myBeacon;
	public WeaponSystem myRockets;
	private CameraMove myCameraMove;
	public Transform CameraFirstPos;
	public Transform CameraFirstPosEnd;
	private ManageGUI myGui;
	private float count;
    public CarAIControlLighto[] carsAi ;
    public bool stopedAllCars;
    public GameObject LandPoint;
    public int starsCollected;
    public bool losedMission;
    private ManageMission manageMission;

    /// <summary>
    /// losedMission lets the cars be halted and the loss be reported only once.
    /// </summary>
    public void loseMission()
    {
        if (!losedMission)
        {
            // stop the ai ! 
            for (int i = 0; i < carsAi.Length; i++)
            {
                carsAi[i].driving = false;
            }
            missionFAILED();
            losedMission=true;
        }
    }
    
    /// <summary>
    /// Halts every AI car, reveals the landing pad and tells the player to land.
    /// </summary>
    public void stopAllCars()
    {
        if (!stopedAllCars)
        {
            for (int i = 0; i < carsAi.Length; i++)
            {
                carsAi[i].driving = false;
            }
            LandPoint.SetActive(true);
            myWrite.InstructionMsg("Good Work ! Land on the pad", 5f, 0.5f);
            myWrite.ecrireTopLeft("Land On The Pad !", 0, false);
        }
    }
    
    private void missionFAILED()
    {
        isFinnished=true;
        myWrite.hasFailedExplication=true;
        myWrite.failedExplication="The convoy car was crashed";
        manageMission.LostMission();
    }
    void Awake()
    {
        manageMission = GameObject.Find("Missions").GetComponent<ManageMission>();
        starsCollected = 0;
        myGui = GameObject.Find("GuiControl").GetComponent<ManageGUI>();
        myWrite = GameObject.Find("Main Camera").GetComponent<Write>();
        myCameraMove = GameObject.Find("Main Camera").GetComponent<CameraMove>();
		isFinnished=false;
        myWrite.failedExplication =string.Empty;
		// Lets the player script call back into this mission.
		GameObject.Find("Player").GetComponent<PlayerMoveCopter2>().myDemolitionMain=this;
    }

	void Start () 
	{
		Config.winScore="0";
		Config.currentScore=0;Config.currentScore2=0;
        myWrite.ecrireTopLeft("Clear the way !",2,false);
        myWrite.InstructionMsg("Escort convoy . Use rockets to clear the road !", 5f, 0.5f);
        StartCameraIntro();
	}

	private void StartCameraIntro()
	{
		myCameraMove.DecrocheAndGo(CameraFirstPos.position,CameraFirstPosEnd.position,CameraFirstPos.forward);
        myGui.AllControls.SetActive(false);
        myBeacon.SetActive(false);
	}
	
	void Update () 
	{
		if(isFinnished)
		{
			return;
		}
		
		if(StepIntro)
		{
			count+=Time.deltaTime;
			// For the first 2 seconds clicks are ignored; after that, a click ends the intro, and
			// at 12 seconds it ends without one.
			if(count>2f)
			{
				if(Input.GetMouseButtonDown(0) || count >12f)
				{
					StepIntro=false;
					myWrite.InstructionEnd();
					myCameraMove.StopDecroche(true);
                    myGui.AllControls.SetActive(true);
                    myBeacon.SetActive(true);
				}
			}
		}
		
	}
    /// <summary>
    /// Each star adds one to Config.currentScore, and MissionOK turns that count into a star
    /// rating.
    /// </summary>
    public void collectStar() // on a le droit au départ de missiles
    {
        audioOk.PlayDelayed(0);
        Config.currentScore++;
    }
	public void touchObject()	
	{
		// The confirmation sound starts after a one-second delay.
		audioOk.PlayDelayed(1);
	}
	
	public void MissionOK()
	{
        isFinnished = true;
        // For example, with star2=3 and star3=5 a score of 4 gives 2 stars, and any score below 3
        // gives 1.
        if (Config.currentScore >= Config.currentMISSION.star3)
        {
            Config.winNbStar = 3;
        }
        else if (Config.currentScore >= Config.currentMISSION.star2)
        {
            Config.winNbStar = 2;
        }
        else
        {
            Config.winNbStar = 1;
        }

        Config.winScore = Config.currentScore.ToString();
	}
	
	/// <summary>
	/// The rocket cooldown is enforced inside WeaponSystem.Launch.
	/// </summary>
	public void SecondBT()
	{
		// on tire des roquettes
		myRockets.Launch();
	}
}
