/*
 * Scores a mission where opponents are crashed or pushed off a bridge; opt3 == 1 chooses the goal
 * text. isOUT (scoring) and finishOK (not scoring) both count toward opt2. missionFin then loses
 * on a zero score or rates the count against star3 and star2 and calls WinMission.
 */
using UnityEngine;

public class NoescapeMain : MonoBehaviour {
	
	private Write myWrite;
	private ManageMission manageMission;
	
	private void Awake () {
		Config.winScore = "0";
		Config.currentScore = 0;
		Config.currentScore2 = 0;
		myWrite = GameObject.Find("Main Camera").GetComponent<Write>();
		
		manageMission = GameObject.Find("Missions").GetComponent<ManageMission>();
	}
	
	private void Start () {
		
		if (Config.currentMISSION.opt3 == 1) {
			myWrite.ecrireTopLeft("Crash all the gangsters !" , 0 , false);
		} else {
			myWrite.ecrireTopLeft("Push the opponents off the bridge !" , 0 , false);
		}
		
	}
	
	public void isOUT (bool playMusic) {
		if (Config.Step != 1) return;
		// currentScore2 counts every resolved opponent, while currentScore counts only those
		// knocked out.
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
			// For example, with star3 = 5 and star2 = 3, four knocked out gives 2 stars.
			if (s >= Config.currentMISSION.star3) {
				Config.winNbStar = 3;
			} else if (s >= Config.currentMISSION.star2) {
				Config.winNbStar = 2;
			} else {
				Config.winNbStar = 1;
			}
			Config.winScore = s.ToString();
			manageMission.WinMission();
		}
	}
}
