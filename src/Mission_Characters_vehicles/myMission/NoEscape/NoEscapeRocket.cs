/*
 * Runs a chase in which the player fires rockets at one fleeing tank, or a helicopter in
 * copterMode, whose health is the static healthPunzer. Awake wires the camera, beacon and target
 * capture and registers this script with the player. Each Update while unfinished calls chasing,
 * which measures the distance to the beacon and locks the rockets within autoRocketDist. chasing
 * also shows the marker only while the target body is rendered, and ends the mission when health
 * reaches 0. Elapsed seconds become the score, so fewer seconds earn more stars. After a
 * helicopter kill, DestroCopter keeps spinning it every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class NoEscapeRocket : MonoBehaviour {
	
	private Write myWrite;
	private ManageMission manageMission;
	
	public AudioSource audioOk;
	
	public WeaponSystem myRockets;
	
	private float mytime;
	public bool isFinnished;
	
	public Transform playerCamera;
	public Transform beacon;
	public float distance;
	public float minDistance;
	public static bool isCHASING;
	public CarAIControlLighto aicar;
	
	public GameObject targetUI;
	public Text distanceText;
	public captureTargeto capture;
	public Renderer bodyFix;
	public bool isHide;
	/// <summary>
	/// Static so other scripts can lower it without a reference; Awake resets it to 100.
	/// </summary>
	public static float healthPunzer;
	public float autoRocketDist;
	
	public GameObject crossHair;
	public Transform target;
	public Sprite sprite1;
	public Sprite sprite2;
	public GameObject DestroyFire;
	public AiPhysique aiPhys;
	public bool copterMode;
	public bool goDestroy;
	public float posY;
	public float crashingSpeed;
	public static bool CopterMode;
	
	private void Awake () {
		
		// Static copy of copterMode so other scripts can read the mode.
		CopterMode = copterMode;
		
		healthPunzer = 100;
		
		playerCamera  = GameObject.Find("Main Camera").transform;
		beacon = GameObject.Find("Beacon").transform;
		
		mytime = 0;
		
		Config.winScore = "0";
		Config.currentScore = 0;
		Config.currentScore2 = 0;
		myWrite = GameObject.Find("Main Camera").GetComponent<Write>();
		
		manageMission = GameObject.Find("Missions").GetComponent<ManageMission>();
		
		GameObject.Find("Player").GetComponent<PlayerMoveCopter2>().myEscapeRocket = this;
		capture.WorldObject = beacon.gameObject;
		capture.Cam = playerCamera.GetComponent<Camera>();
		
	}
	
	private void chasing () {
		
		// Measured from the camera, not the player body.
		distance = Vector3.Distance(playerCamera.position, beacon.position);
		
		if (distance < autoRocketDist) {
			myRockets.currentTarget = target;
			targetUI.GetComponent<Image>().sprite = sprite2;
			targetUI.GetComponent<Outline>().enabled = false;
			crossHair.SetActive(false);
			distanceText.text = string.Empty;
		} else {
			myRockets.currentTarget = null;
			targetUI.GetComponent<Image>().sprite = sprite1;
			targetUI.GetComponent<Outline>().enabled = true;
			crossHair.SetActive(true);
			distanceText.text = distance.ToString("f0") + " M";
		}
		
		// Renderer.isVisible is true while any camera renders the body. The marker also hides when
		// timeScale is 0.
		isHide = bodyFix.isVisible;
		
		if (isHide & Time.timeScale != 0f) {
			
			targetUI.SetActive(true);
				
		} else {
			
			targetUI.SetActive(false);
				
		}

		if (healthPunzer<=0) {
			healthPunzer = 0;
			if(!isFinnished) {
				// The score is the elapsed time at the kill.
				Config.currentScore = mytime;
				audioOk.PlayDelayed(1);
				if (!copterMode) {
					aicar.driving = false;
				} else {
					// The helicopter falls: AI steering and movement are turned off, gravity is
					// turned on with low drag, and the current yaw is stored as the start of the
					// spin.
					aiPhys.enabled = false;
					aiPhys.GetComponent<Rigidbody>().useGravity = true;
					aiPhys.GetComponent<AiMove>().enabled = false;
					aiPhys.GetComponent<Rigidbody>().drag = 0.3f;
					posY = transform.eulerAngles.y;
					goDestroy = true;
				}
				capture.gameObject.SetActive(false);
				crossHair.SetActive(false);
				DestroyFire.SetActive(true);
				missionFin();
				// Once set, Update stops calling chasing, so the kill is processed only once.
				isFinnished = true;
			}
		}
	}
	public void DestroCopter () {
		if (goDestroy) {
			// Spins at crashingSpeed degrees per second, keeping the x and z angles.
			posY += Time.deltaTime*crashingSpeed;
			aiPhys.transform.eulerAngles = new Vector3(aiPhys.transform.eulerAngles.x, posY, aiPhys.transform.eulerAngles.z);
		}
	}
	
	private void Start () {
		
		myWrite.ecrireTopLeft("Destroy the Target !" , 0 , true);
		
		Config.winScore = "0";
		Config.currentScore = 0;
		Config.currentScore2 = 0;
		
		if (!copterMode) {
			myWrite.InstructionMsg("Hijacked tank are going to escape. Use rockets to destroy it !" , 10f , 0.5f);
		} else {
			myWrite.InstructionMsg("Hijacked helicopter are going to escape. Use rockets to destroy it !" , 10f , 0.5f);
		}
		
	}
	
	public void isOUT (bool playMusic) {
		if (Config.Step != 1) return;
		audioOk.PlayDelayed(1);
		Config.currentScore2++;
		Config.currentScore++;
		if (playMusic) GetComponent<AudioSource>().Play();
		// isOUT and finishOK share Config.currentScore2 as the count of resolved opponents;
		// reaching opt2 ends the mission.
		if (Config.currentScore2 >= Config.currentMISSION.opt2) {
			missionFin();
		}
	}
	public void finishOK () {
		if (Config.Step != 1) return;
		Config.currentScore2++;
		if (Config.currentScore2 >= Config.currentMISSION.opt2) {
			missionFin();
		}
	}
	private void missionFin () {
		// A zero score loses the mission.
		if (Config.currentScore == 0) {
			myWrite.hasFailedExplication = true;
			myWrite.failedExplication = "All opponents are escaped...";
			manageMission.LostMission();
		} else {
			// The cast truncates, so 45.9 s becomes 45. Lower is better here: 45 against star3 =
			// 50 gives 3 stars.
			int s = (int)Config.currentScore;
			if (s <= Config.currentMISSION.star3) {
				Config.winNbStar = 3;
			} else if (s <= Config.currentMISSION.star2) {
				Config.winNbStar = 2;
			} else {
				Config.winNbStar = 1;
			}
			Config.winScore = s.ToString();
			manageMission.WinMission();
		}
	}
	
	private void Update () {
		DestroCopter();
		if (!isFinnished) {
			chasing();
			mytime+=Time.deltaTime;
			// Updated every frame so the running time is always displayed.
			Config.winScore = mytime.ToString("F1");
		}
	}

	public void SecondBT () {
		// The second button fires rockets at myRockets' current target, which chasing sets or
		// clears.
		myRockets.Launch();
	}
}
