/*
 * Runs a checkpoint course. CheckWarn objects form a linked list from firstCheck; only the current
 * one is lit and triggerable, and each validCheckPoint moves the beacon to nextCheck until the
 * list ends. While Config.Step is 1 and the course is unfinished, Update writes the elapsed time
 * to Config.winScore. Touched cones and collected stars both increment Config.currentScore. For
 * mission Type 33 the timer and the time-based rating are skipped, and MissionOK rates by score
 * instead.
 */
using UnityEngine;

public class CheckMain : MonoBehaviour {

	public CheckWarn firstCheck;
	private CheckWarn currentCheck;
	
	private Clignote myWarn;
	private float mytime;
	private Write myWrite;
	
	private bool isFinnished;
	
	private bool isCheckpointMainMission = true;
	private bool isTouchCone;
	
	public AudioSource audioStar;
	
	public bool passFirstCheck;
	public Transform ForcePosHeli;
	
	private void Awake () {
		isTouchCone = false;
		isFinnished = false;
		mytime = 0;
		Config.winScore = "0";
		Config.currentScore = 0;
		currentCheck = firstCheck;
		myWarn = GameObject.Find("EndMission").GetComponent<Clignote>();
		myWrite = GameObject.Find("Main Camera").GetComponent<Write>();
	}
	
	private void Start () {
		
		// Every CheckWarn starts unlit from its own Awake, so only the first checkpoint is lit
		// here.
		currentCheck.startClignote();
		myWrite.changeBeacon(currentCheck.transform);
		
		
		// With Type 33 the course is neither timed nor given the dexterity instruction.
		if (Config.currentMISSION.Type == 33) {
			isCheckpointMainMission = false;
		} else {
			myWrite.InstructionMsg("Test your dexterity ! Go through the checkpoints", 8f , 0.5f);
		}

		myWrite.ecrireTopLeft("Go through the checkpoints" , 0 , true);
		
	}
	
	private void Update () {
		
		if (!isCheckpointMainMission) return;

		if (Config.Step == 1 && !isFinnished) {
			mytime+=Time.deltaTime;
			Config.winScore = mytime.ToString("F1");
		}
	}
	
	public void TouchCone () {
		
		Config.currentScore++;
		isTouchCone = true;
		
	}
	
	public void getStar () {
		
		audioStar.Play();
		Config.currentScore++;
		
	}
	
	public void validCheckPoint () {
		
		if (Config.Step != 1) return;
		
		passFirstCheck = true;
		// The passed checkpoint is hidden so it cannot trigger again.
		currentCheck.stopClignote(true);
		
		if (currentCheck.nextCheck != null) {
			//change de checkpoint reussi
			GetComponent<AudioSource>().Play();
			currentCheck = currentCheck.nextCheck;
			currentCheck.startClignote();
			myWrite.changeBeacon(currentCheck.transform);
		} else {
			//fin de mission
			
			myWarn.setWarning(true);
			isFinnished = true;
			
			GetComponent<AudioSource>().Play();
			myWrite.ecrireTopLeft("Good Work ! Land on the pad", 2 , false);
			if (isCheckpointMainMission) {
				// Time is rounded to one decimal before comparing, so 42.46 s becomes 42.5 and the
				// test matches the displayed score.
				float roundedTime = Mathf.Round(mytime * 10f) / 10f;
				// Three stars require no cone touched and a time within star2; within star2 with a
				// cone gives 2; anything slower gives 1.
				if (!isTouchCone && roundedTime <= Config.currentMISSION.star2) {
					Config.winNbStar = 3;
				} else if (roundedTime <= Config.currentMISSION.star2) {
					Config.winNbStar = 2;
				} else {
					Config.winNbStar = 1;
				}
				Config.winScore = roundedTime.ToString("F1");
				
				// ForcePosHeli is optional; when set, the next mission starts the copter at its
				// pose.
				if (ForcePosHeli) {
					//posistion and rotation of the copter must be forced for the next mission
					Config.ForcePositionCopter = ForcePosHeli.position;
					Config.ForceRotationCopter = ForcePosHeli.rotation;
				}
			}
		}
	}
	
	
	public void MissionOK() {
		isFinnished = true;
		// Rates by count, for example 5 points against star3 = 5 and star2 = 3 gives 3 stars.
		if (Config.currentScore >= Config.currentMISSION.star3) {
			Config.winNbStar = 3;
		} else if (Config.currentScore >= Config.currentMISSION.star2) {
			Config.winNbStar = 2;
		} else {
			Config.winNbStar = 1;
		}
		Config.winScore = Config.currentScore.ToString();
	}
}
