/*
 * Runs the magnet transport mission in three variants chosen by delivery and boat: unload the
 * vehicles, deliver a tank, or deliver a boat. Awake collects every CanMagnet under "AllMagnet",
 * and that count is the goal. Start shows the instructions and a camera intro. Zone triggers call
 * EnterSlowMode, which starts a repeating progress display, and drop triggers call OneMoreTrash
 * until every object is delivered. missionPREOK then points the player to the end pad, and
 * MissionOK converts the scores into stars.
 */
using UnityEngine;

public class DockerBoat : MonoBehaviour {
    private Write myWrite;
	private bool isFinnished ;
	public AudioSource audioOk;
	private CanMagnet[] allChildren;
	public Aimant myAimant;
	private CameraMove myCameraMove;
	public Transform CameraFirstPos;
	private ManageGUI myGui;
	public bool StepIntro=true;
	public bool SlowMode;
	private float count;
	private Clignote myWarn;
    /// <summary>
    /// The static copy is set from the inspector flag in Awake, so it reflects the last DockerBoat
    /// to run Awake.
    /// </summary>
    public static bool Delivery;
    public bool delivery;
    public bool boat;
    public Transform beacon;
    public Transform pos2;
    public GameObject meshBeacon;
    public GameObject slowModeGrab;
    public GameObject slowModeDrop;
    private ManageMission manageMission;
    void Awake()
    {
		Delivery=delivery;
        myGui = GameObject.Find("GuiControl").GetComponent<ManageGUI>();
		// The number found here is the delivery goal; StartCameraIntro reads index 0, so at least
		// one CanMagnet must exist.
		allChildren=GameObject.Find("AllMagnet").GetComponentsInChildren<CanMagnet>();
        myWrite = GameObject.Find("Main Camera").GetComponent<Write>();
        myCameraMove = GameObject.Find("Main Camera").GetComponent<CameraMove>();
		myWarn=	GameObject.Find("EndMission").GetComponent<Clignote>();
		isFinnished=false;
        manageMission = GameObject.Find("Missions").GetComponent<ManageMission>();
		GameObject.Find("Player").GetComponent<PlayerMoveCopter2>().myDockerBoat=this;
    }
    public void missionFAILED()
    {
        isFinnished = true;
        myWrite.hasFailedExplication = true;
        myWrite.failedExplication = "The vehicle drowned";
        manageMission.LostMission();
    }
	// Use this for initialization
	void Start () 
	{
		Config.winScore="0";
		Config.currentScore=0;Config.currentScore2=0;Config.currentScore3=0;
		if(!delivery)
		{
            myWrite.ecrireTopLeft("Go to the boat", 0, true);
            myWrite.InstructionMsg("Help to unload the boat : Transport all the vehicles to the platform", 0f, 0.5f);
		}
        else
		{
            if (!boat)
            {
                myWrite.ecrireTopLeft("Go to the tank", 0, true);
                myWrite.InstructionMsg("Deliver the broken tank to the base", 0f, 0.5f);
            }
            else
            {
                myWrite.ecrireTopLeft("Go to the boat", 0, true);
                myWrite.InstructionMsg("Deliver the broken boat to the base", 0f, 0.5f);
            }
		}
		StartCameraIntro();
	}
    private void writeFire()
    {
        // Called once a second, so the beacon is moved back to pos2 and the text is rewritten on
        // each call.
        beacon.position = pos2.position;
		if(!delivery)
		{
			myWrite.ecrireTopLeft("Vehicles Unloaded : " + Config.currentScore2+" / "+allChildren.Length,0,true);
		}
		else
		{
            if (!boat)
            {
                myWrite.ecrireTopLeft("Deliver the tank to the base", 0, true);
            }
            else
            {
                myWrite.ecrireTopLeft("Deliver the boat to the base", 0, true);
            }
			meshBeacon.SetActive(true);
		}
    }
	private void StartCameraIntro()
	{
		myCameraMove.DecrocheAndGo(CameraFirstPos.position,allChildren[0].transform.position+Vector3.up*2f,CameraFirstPos.right);
        myGui.AllControls.SetActive(false);
	}	
	
	void Update () 
	{
		// Step 5 is turned back into step 1 before the checks below.
		if(Config.Step==5) // on regardait le cinéma
		{
			Config.Step=1;
		}
        if (Config.Step == 2 || Config.Step == 6)
        {
            // During steps 2 and 6 the repeating writeFire is cancelled and nothing else updates.
            CancelInvoke();
            return;
        }
		if(StepIntro)
		{
			count+=Time.deltaTime;
			if(count>2f)
			{
				if(Input.GetMouseButtonDown(0) || count >12f)
				{
					StepIntro=false;
					myWrite.InstructionEnd();
					myCameraMove.StopDecroche(true); // direction le player
                    myGui.AllControls.SetActive(true);
				}
			}
		}
	}
	
	public void missionPREOK()
	{
        isFinnished = true;
        // writeFire is stopped so it no longer overwrites the message shown below.
        CancelInvoke();
		myWrite.ecrireTopLeft("Good Job ! Land on the pad",2,true);
        myWrite.changeBeacon(GameObject.Find("EndMission").transform);
		myWarn.setWarning(true);
	}
	
	public void MissionOK()
	{
		if(!delivery)
		{
			// Without delivery, 3 stars require Config.currentScore3, the flip count kept by
			// CanMagnet, to be zero; otherwise 2 stars need currentScore to reach star2.
			if(Config.currentScore3==0)
			{
				Config.winNbStar=3;
			}
			else if(Config.currentScore>=Config.currentMISSION.star2)
			{
				Config.winNbStar=2;
			}
			else
			{
				Config.winNbStar=1;
			}
		}
		else
		{
			// With delivery the checks run in sequence and later ones overwrite earlier ones: a
			// score of 0 gives 1 star, 1 gives 2, and 2 or more gives 3.
			if(Config.currentScore>=1)
			{
				Config.winNbStar=2;
			}
			if(Config.currentScore>=2)
			{
				Config.winNbStar=3;
			}
			if(Config.currentScore<1)
			{
				Config.winNbStar=1;
			}
		}
		Config.winScore=Config.currentScore.ToString();
	}
	
	public void getStar()
	{
		GetComponent<AudioSource>().Play();
		Config.currentScore++;	
		
	}
	
	public void SecondBT()
	{
		// Releases everything the magnet is holding.
		myAimant.DettachObj();
	}
	// rien ne peut passer sauf l'aimant dans le slow mode
	public void EnterSlowMode(int id)
	{
        // Once the mission is finished or failed, the zones no longer show messages.
        if (isFinnished)
		{
			return;
		}
		if(id==0)
		{
			if(!delivery)
			{
				myWrite.InstructionMsg("Grab the vehicles with your magnet.",6f,0.3f);

			}
			else
			{
                if (!boat)
                {
                    myWrite.InstructionMsg("Grab the tank with your magnet.", 6f, 0.3f);
                }
                else
                {
                    myWrite.InstructionMsg("Grab the boat with your magnet.", 6f, 0.3f);
                }
			
			}
			// writeFire runs immediately and then every second until a CancelInvoke.
			InvokeRepeating("writeFire",0,1);
            slowModeGrab.SetActive(false);
		}
		else
		{
			if(!delivery)
			{
				myWrite.InstructionMsg("Drop the vehicle on the platform.",6f,0.3f);
			}
			else
			{
                if (!boat)
                {
                    myWrite.InstructionMsg("Drop the tank on the platform.", 6f, 0.3f);
                }
                else
                {
                    myWrite.InstructionMsg("Drop the boat on the platform.", 6f, 0.3f);
                }
			}
            slowModeDrop.SetActive(false);
		}
	}
	
	public void ExitSlowMode()
	{
       
	}
	
	// on a ajouté une epave a sa place 
	public void OneMoreTrash()
	{
        // Set by missionPREOK or missionFAILED, so drops after the end are not counted.
        if (isFinnished)
		{
			return;
		}
		myAimant.DettachObj();
		audioOk.Play();
		Config.currentScore2++;
		// For example, with 3 magnet objects the third drop calls missionPREOK.
		if(Config.currentScore2 >=allChildren.Length)
		{
			missionPREOK();
		}
	}
	
}
