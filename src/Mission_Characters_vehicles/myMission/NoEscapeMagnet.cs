/*
 * Runs a mission in which the player's magnet (Aimant) grabs opponents. isOUT adds a grab to both
 * counters, and finishOK adds a resolved opponent without scoring. When resolved reaches opt2,
 * missionFin loses if nothing was grabbed. Otherwise it rates the count, reveals the landing
 * beacon and flashes the end warning instead of winning at once.
 */
using UnityEngine;

public class NoEscapeMagnet : MonoBehaviour {
	
	private Write myWrite;
	private ManageMission manageMission;
	
	public AudioSource audioOk;
	
	public Aimant myRockets;
	public GameObject myBeacon;
	
	private Clignote myWarn;
	
	private void Awake () {
		
		Config.winScore = "0";
		Config.currentScore = 0;
		Config.currentScore2 = 0;
		myWrite = GameObject.Find("Main Camera").GetComponent<Write>();
		
		manageMission = GameObject.Find("Missions").GetComponent<ManageMission>();
		
		GameObject.Find("Player").GetComponent<PlayerMoveCopter2>().myEscapeMagnet = this;
		
		myWarn = GameObject.Find("EndMissionCopter").GetComponent<Clignote>();
		// The beacon stays hidden until missionFin succeeds.
		myBeacon.SetActive(false);
		
	}
	
	private void Start () {
		
		myWrite.ecrireTopLeft("Grab the opponents to stop them !" , 0 , false);
		
		Config.winScore = "0";
		Config.currentScore = 0;
		Config.currentScore2 = 0;

		myWrite.InstructionMsg("Gangster are going to escape. Grab them to stop their course!" , 10f , 0.5f);
		
	}
	
	public void isOUT (bool playMusic) {
		if (Config.Step != 1) return;
		audioOk.PlayDelayed(1);
		Config.currentScore2++;
		Config.currentScore++;
		if (playMusic) GetComponent<AudioSource>().Play();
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
		if (Config.currentScore == 0) {
			myWrite.hasFailedExplication = true;
			myWrite.failedExplication = "All opponents are escaped...";
			manageMission.LostMission();
		} else {
			int s = (int)Config.currentScore;
			// Higher is better here: with star3 = 4 and star2 = 2, three grabs give 2 stars.
			if (s >= Config.currentMISSION.star3) {
				Config.winNbStar = 3;
			} else if (s >= Config.currentMISSION.star2) {
				Config.winNbStar = 2;
			} else {
				Config.winNbStar = 1;
			}
			Config.winScore = s.ToString();
			myBeacon.SetActive(true);
			myWrite.ecrireTopLeft("Good Work ! Land on the pad" , 2 , true);
			myWrite.InstructionMsg("Good Work ! Now land on the helipad" , 7f , 0.5f);
			myWarn.setWarning(true);
		}
	}
	
	public void SecondBT () {
		// The second button releases whatever the magnet holds.
		myRockets.DettachObj();
	}
}
