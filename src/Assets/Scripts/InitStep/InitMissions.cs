/*
 * Fills Config.AllMissions with a fixed table of twenty missions, Id 1 to 20, added in Id order.
 * The list is emptied or created first, so calling this again rebuilds the table instead of
 * appending to it. Each entry is a fresh OneMission whose fields are set one by one and then
 * added, so a mission's list position is its Id minus one. ManageMission sizes its star table from
 * this list's Count in Awake and looks missions up through Utils.MissionGetPosFromId, so this must
 * run before that Awake.
 */
using UnityEngine;
using System.Collections.Generic;

public static class InitMissions
{
    /// <summary>
    /// Ecrit toutes les missions Tempest Island
    /// </summary>
    public static void setAllMissions()
    {
		// A null list is replaced by a new one. An existing list is cleared in place, so any code
		// still holding the same List reference sees the rebuilt contents. Clear on an empty list
		// does nothing, so the Count check only skips a no-op.
		if (Config.AllMissions != null)
		{
			if (Config.AllMissions.Count > 0)
			{
				Config.AllMissions.Clear ();
			}
		}
		else
		{
			Config.AllMissions = new List<OneMission> ();
		}


		// One variable is reused for every entry. Each block starts with new OneMission(), so
		// entries already added keep their own values and are not overwritten by the next block.
		OneMission TEMP_Mission;


		TEMP_Mission = new OneMission ();

		// Ids run 1 to 20 in the same order as the Add calls. Saved star counts are read from
		// PlayerPrefs under "mission_" plus this Id, so changing an Id moves a mission onto a
		// different saved record.
		TEMP_Mission.Id = 1;

		TEMP_Mission.Type = 33; // tuto

		TEMP_Mission.HasSB = false;
		TEMP_Mission.TypeSB = 0;

		// With both sign strings set to "=", star3 and star2 are exact counts: 2 stars collected
		// for the top grade and 1 for the next.
		TEMP_Mission.star3 = 2;
		TEMP_Mission.star2 = 1;

		TEMP_Mission.starmsg = "Stars collected";
		TEMP_Mission.starunite = "";
		TEMP_Mission.starsigne2 = "=";
		TEMP_Mission.starsigne3 = "=";

		TEMP_Mission.line1 = "Tutorial";
		TEMP_Mission.line2 = "Learn to fly you copter";
		TEMP_Mission.introCam1 = "Take off, move to the checkpoints";
		TEMP_Mission.introCam2 = "and Land on the pad";
		TEMP_Mission.introCam3 = "Try to get stars !";

		// Add appends at the end, so this first entry sits at index 0 and mission n sits at index
		// n - 1.
		Config.AllMissions.Add (TEMP_Mission);

		TEMP_Mission = new OneMission ();

		TEMP_Mission.Id = 2;

		TEMP_Mission.Type = 8;

		TEMP_Mission.HasSB = false;
		TEMP_Mission.TypeSB = 0;

		// This Type 8 entry sets no starsigne strings, so both keep whatever OneMission starts
		// them with. The two values are metres for the "Max Distance" message.
		TEMP_Mission.star3 = 50;
		TEMP_Mission.star2 = 65;

		TEMP_Mission.starmsg = "Max Distance";
		TEMP_Mission.starunite = "m";

		TEMP_Mission.line1 = "Escort The General";
		TEMP_Mission.line2 = "Follow the Car";
		TEMP_Mission.introCam1 = "Try to follow the car !";
		TEMP_Mission.introCam2 = "Don't get outrun";
		TEMP_Mission.introCam3 = "Go !";

		// opt1 and opt2 repeat star3 and star2 (50 and 65). Mission 19 does the same with 45 and
		// 60, so when retuning a distance, change both pairs together.
		TEMP_Mission.opt1 = 50;
		TEMP_Mission.opt2 = 65;

		Config.AllMissions.Add (TEMP_Mission);

		TEMP_Mission = new OneMission ();

		TEMP_Mission.Id = 3;

		TEMP_Mission.Type = 40;

		// HasSB is copied to the SecondButton's active state when ManageMission sets up a mission.
		// TypeSB is 0 in every entry of this table.
		TEMP_Mission.HasSB = true;
		TEMP_Mission.TypeSB = 0;

		// With the "<=" signs below, the 3-star value is the smaller time. For example, 50 sec or
		// less meets star3, and 75 sec or less meets star2.
		TEMP_Mission.star3 = 50;
		TEMP_Mission.star2 = 75;

		TEMP_Mission.starsigne3 = "<=";
		TEMP_Mission.starsigne2 = "<=";

		TEMP_Mission.starmsg = "Time";
		TEMP_Mission.starunite = "sec";

		TEMP_Mission.opt1 = 0; // si 1 on stop ici
		TEMP_Mission.opt2 = 3; // nb rocket sur sb
		TEMP_Mission.opt3 = 1; // limit fuel envoi de rocket

		TEMP_Mission.line1 = "Grand Theft Army";
		TEMP_Mission.line2 = "Stop the Robber";
		TEMP_Mission.introCam1 = "Don't let the tank escape";
		TEMP_Mission.introCam2 = "Use rockets to stop it";
		TEMP_Mission.introCam3 = "Good Luck !";

		Config.AllMissions.Add (TEMP_Mission);

		TEMP_Mission = new OneMission ();

		TEMP_Mission.Id = 4;

		// Missions 4 and 10 share Type 35, the same HasSB value and the same star settings. Only
		// their texts differ.
		TEMP_Mission.Type = 35; // water tuto

		TEMP_Mission.HasSB = true;
		TEMP_Mission.TypeSB = 0;

		TEMP_Mission.star3 = 2;
		TEMP_Mission.star2 = 1;

		TEMP_Mission.starmsg = "Stars collected";
		TEMP_Mission.starunite = "";
		TEMP_Mission.starsigne2 = "=";
		TEMP_Mission.starsigne3 = "=";

		TEMP_Mission.line1 = "Fire in the dock";
		TEMP_Mission.line2 = "Extinguish the fire";
		TEMP_Mission.introCam1 = "Get some water";
		TEMP_Mission.introCam2 = "And extinguish the fire";
		TEMP_Mission.introCam3 = "Good luck !";

		Config.AllMissions.Add (TEMP_Mission);

		TEMP_Mission = new OneMission ();

		TEMP_Mission.Id = 5;

		// Missions 3, 5 and 13 share Type 40 with the same HasSB and opt values. Mission 13 only
		// loosens the time limits, to 90 and 125 sec.
		TEMP_Mission.Type = 40; // stopper tank helico

		TEMP_Mission.HasSB = true;
		TEMP_Mission.TypeSB = 0;

		TEMP_Mission.star3 = 50;
		TEMP_Mission.star2 = 75;

		TEMP_Mission.starsigne3 = "<=";
		TEMP_Mission.starsigne2 = "<=";

		TEMP_Mission.starmsg = "Time";
		TEMP_Mission.starunite = "sec";

		TEMP_Mission.opt1 = 0; // si 1 on stop ici
		TEMP_Mission.opt2 = 3; // nb rocket sur sb
		TEMP_Mission.opt3 = 1;// limit fuel envoi de rocket

		TEMP_Mission.line1 = "Destroy Helicopter";
		TEMP_Mission.line2 = "Stop the Robber";
		TEMP_Mission.introCam1 = "Don't let the copter escape";
		TEMP_Mission.introCam2 = "Use rockets to stop it";
		TEMP_Mission.introCam3 = "Good Luck !";

		Config.AllMissions.Add (TEMP_Mission);

		TEMP_Mission = new OneMission ();

		TEMP_Mission.Id = 6;

		// Type 41 is shared by missions 6, 9 and 15, each with opt2 = 2 and opt3 = 1. Only their
		// time limits and texts differ.
		TEMP_Mission.Type = 41; // spot

		TEMP_Mission.HasSB = false;
		TEMP_Mission.TypeSB = 0;

		TEMP_Mission.star3 = 125;
		TEMP_Mission.star2 = 150;

		TEMP_Mission.starsigne3 = "<=";
		TEMP_Mission.starsigne2 = "<=";

		TEMP_Mission.starmsg = "Time";
		TEMP_Mission.starunite = "sec";

		TEMP_Mission.opt1 = 0; // si 1 on stop ici
		TEMP_Mission.opt2 = 2; // spot
		TEMP_Mission.opt3 = 1;

		TEMP_Mission.line1 = "Spotlight Find";
		TEMP_Mission.line2 = "";
		TEMP_Mission.introCam1 = "Find the hijacked truck";
		TEMP_Mission.introCam2 = "Using a Spotlight";
		TEMP_Mission.introCam3 = "Good Luck!";

		Config.AllMissions.Add (TEMP_Mission);

		TEMP_Mission = new OneMission ();

		TEMP_Mission.Id = 7;

		TEMP_Mission.Type = 5; // slalom

		TEMP_Mission.HasSB = false;
		TEMP_Mission.TypeSB = 0;

		// Only star2 is set for the two Type 5 entries (30 sec here, 40 for mission 18). star3 and
		// both sign strings keep OneMission's starting values.
		TEMP_Mission.star2 = 30;

		TEMP_Mission.starmsg = "Time";
		TEMP_Mission.starunite = "sec";

		TEMP_Mission.opt1 = 0; // si 1 on stop ici

		TEMP_Mission.line1 = "Checkpoint Course";
		TEMP_Mission.line2 = "Finish the course";
		TEMP_Mission.introCam1 = "Go through the checkpoints";
		TEMP_Mission.introCam2 = "as fast as possible";
		TEMP_Mission.introCam3 = "Don't touch the rings !";

		Config.AllMissions.Add (TEMP_Mission);

		TEMP_Mission = new OneMission ();

		TEMP_Mission.Id = 8;

		// Stars collected: the same 2 and 1 exact counts as the tutorial entries, here with the
		// second button enabled through HasSB.
		TEMP_Mission.Type = 34; // healcamion sb

		TEMP_Mission.HasSB = true;
		TEMP_Mission.TypeSB = 0;

		TEMP_Mission.star3 = 2;
		TEMP_Mission.star2 = 1;

		TEMP_Mission.starmsg = "Stars collected";
		TEMP_Mission.starunite = "";
		TEMP_Mission.starsigne2 = "=";
		TEMP_Mission.starsigne3 = "=";

		TEMP_Mission.line1 = "Rescue Tempest";
		TEMP_Mission.line2 = "Winching up into a helicopter";
		TEMP_Mission.introCam1 = "A soldier needs help";
		TEMP_Mission.introCam2 = "Use your copter to save her";
		TEMP_Mission.introCam3 = "Becareful, the weather is bad";

		TEMP_Mission.opt1 = 0;

		Config.AllMissions.Add (TEMP_Mission);

		TEMP_Mission = new OneMission ();

		TEMP_Mission.Id = 9;

		TEMP_Mission.Type = 41; // radar

		TEMP_Mission.HasSB = false;
		TEMP_Mission.TypeSB = 0;

		TEMP_Mission.star3 = 120;
		TEMP_Mission.star2 = 140;

		TEMP_Mission.starsigne3 = "<=";
		TEMP_Mission.starsigne2 = "<=";

		TEMP_Mission.starmsg = "Time";
		TEMP_Mission.starunite = "sec";

		TEMP_Mission.opt1 = 0; // si 1 on stop ici
		TEMP_Mission.opt2 = 2; // spot
		TEMP_Mission.opt3 = 1;

		TEMP_Mission.line1 = "Radar Find";
		TEMP_Mission.line2 = "Radar Find";
		TEMP_Mission.introCam1 = "Find the Hummer using a radar";
		TEMP_Mission.introCam2 = "As fast as possible";
		TEMP_Mission.introCam3 = "Good Luck!";

		Config.AllMissions.Add (TEMP_Mission);

		TEMP_Mission = new OneMission ();

		TEMP_Mission.Id = 10;

		TEMP_Mission.Type = 35; // water tuto

		TEMP_Mission.HasSB = true;
		TEMP_Mission.TypeSB = 0;

		TEMP_Mission.star3 = 2;
		TEMP_Mission.star2 = 1;

		TEMP_Mission.starmsg = "Stars collected";
		TEMP_Mission.starunite = "";
		TEMP_Mission.starsigne2 = "=";
		TEMP_Mission.starsigne3 = "=";

		TEMP_Mission.line1 = "Willful Arson";
		TEMP_Mission.line2 = "Extinguish the fire";
		TEMP_Mission.introCam1 = "There is a arson in camp";
		TEMP_Mission.introCam2 = "Get some water";
		TEMP_Mission.introCam3 = "And extinguish the fire";

		Config.AllMissions.Add (TEMP_Mission);


		TEMP_Mission = new OneMission ();

		TEMP_Mission.Id = 11;

		// Missions 11, 17 and 20 share Type 39 and assign only star2 = 1, with "=" signs. star3 is
		// not assigned for them.
		TEMP_Mission.Type = 39; // cargo && brokenboat

		TEMP_Mission.HasSB = true;
		TEMP_Mission.TypeSB = 0;

		TEMP_Mission.star2 = 1;

		TEMP_Mission.starmsg = "Stars collected";
		TEMP_Mission.starunite = "";
		TEMP_Mission.starsigne2 = "=";
		TEMP_Mission.starsigne3 = "=";

		TEMP_Mission.line1 = "Broken boat";
		TEMP_Mission.line2 = "Move the broken boat to the base";
		TEMP_Mission.introCam1 = "Grab the boat";
		TEMP_Mission.introCam2 = "And drop them on base";
		TEMP_Mission.introCam3 = "In the correct side up";

		Config.AllMissions.Add (TEMP_Mission);

		TEMP_Mission = new OneMission ();

		TEMP_Mission.Id = 12;

		TEMP_Mission.Type = 36; // atterissage_bateau

		TEMP_Mission.HasSB = false;
		TEMP_Mission.TypeSB = 0;

		// Like the Type 5 entries, this Type 36 entry assigns only star2 (40 sec). star3 and the
		// signs stay at their starting values.
		TEMP_Mission.star2 = 40;

		TEMP_Mission.starmsg = "Time";
		TEMP_Mission.starunite = "sec";

		TEMP_Mission.opt1 = 0; // si 1 on stop ici

		TEMP_Mission.line1 = "Boat Landing";
		TEMP_Mission.line2 = "Landing on the boat";
		TEMP_Mission.introCam1 = "Intercept the boat";
		TEMP_Mission.introCam2 = "And land on it";
		TEMP_Mission.introCam3 = "Landing Backwards = 3 stars";

		Config.AllMissions.Add (TEMP_Mission);

		TEMP_Mission = new OneMission ();

		TEMP_Mission.Id = 13;

		TEMP_Mission.Type = 40; // stopper tank helico

		TEMP_Mission.HasSB = true;
		TEMP_Mission.TypeSB = 0;

		TEMP_Mission.star3 = 90;
		TEMP_Mission.star2 = 125;

		TEMP_Mission.starsigne3 = "<=";
		TEMP_Mission.starsigne2 = "<=";

		TEMP_Mission.starmsg = "Time";
		TEMP_Mission.starunite = "sec";

		TEMP_Mission.opt1 = 0; // si 1 on stop ici
		TEMP_Mission.opt2 = 3; // nb rocket sur sb
		TEMP_Mission.opt3 = 1;// limit fuel envoi de rocket

		TEMP_Mission.line1 = "Hijacked Tank";
		TEMP_Mission.line2 = "Stop the Robber";
		TEMP_Mission.introCam1 = "Don't let the Tank escape";
		TEMP_Mission.introCam2 = "Use rockets to stop it";
		TEMP_Mission.introCam3 = "Good Luck !";

		Config.AllMissions.Add (TEMP_Mission);

		TEMP_Mission = new OneMission ();

		TEMP_Mission.Id = 14;

		// Same "Stars collected" setup as missions 1, 4, 8 and 10, but with HasSB false, so the
		// second button stays hidden.
		TEMP_Mission.Type = 38; // healquest

		TEMP_Mission.HasSB = false;
		TEMP_Mission.TypeSB = 0;

		TEMP_Mission.star3 = 2;
		TEMP_Mission.star2 = 1;

		TEMP_Mission.starmsg = "Stars collected";
		TEMP_Mission.starunite = "";
		TEMP_Mission.starsigne2 = "=";
		TEMP_Mission.starsigne3 = "=";

		TEMP_Mission.line1 = "Tempest Mountain";
		TEMP_Mission.line2 = "Get back the ammunition";
		TEMP_Mission.introCam1 = "Get the boxes with ammunition";
		TEMP_Mission.introCam2 = "At the top of the mountain";
		TEMP_Mission.introCam3 = "Becareful, the weather is bad";

		Config.AllMissions.Add (TEMP_Mission);

		TEMP_Mission = new OneMission ();

		TEMP_Mission.Id = 15;

		TEMP_Mission.Type = 41; // spot

		TEMP_Mission.HasSB = false;
		TEMP_Mission.TypeSB = 0;

		TEMP_Mission.star3 = 125;
		TEMP_Mission.star2 = 150;

		TEMP_Mission.starsigne3 = "<=";
		TEMP_Mission.starsigne2 = "<=";

		TEMP_Mission.starmsg = "Time";
		TEMP_Mission.starunite = "sec";

		TEMP_Mission.opt1 = 0; // si 1 on stop ici
		TEMP_Mission.opt2 = 2; // spot
		TEMP_Mission.opt3 = 1;

		TEMP_Mission.line1 = "Night Vision";
		TEMP_Mission.line2 = "";
		TEMP_Mission.introCam1 = "Find the Arms smuggling";
		TEMP_Mission.introCam2 = "Using a Night Vision";
		TEMP_Mission.introCam3 = "Good Luck!";

		Config.AllMissions.Add (TEMP_Mission);

		TEMP_Mission = new OneMission ();
		
		TEMP_Mission.Id = 16;

		// Type 30 occurs only here. It uses the common stars-collected grading, with the second
		// button enabled.
		TEMP_Mission.Type = 30; // convoi

		TEMP_Mission.HasSB = true;
		TEMP_Mission.TypeSB = 0;

		TEMP_Mission.star3 = 2;
		TEMP_Mission.star2 = 1;

		TEMP_Mission.starmsg = "Stars collected";
		TEMP_Mission.starunite = "";
		TEMP_Mission.starsigne3 = "=";
		TEMP_Mission.starsigne2 = "=";
		
		TEMP_Mission.line1 = "Convoy Way";
		TEMP_Mission.line2 = "Destroying blockade that are in the way";
		TEMP_Mission.introCam1 = "Remove all the objects";
		TEMP_Mission.introCam2 = "to clear the road";
		TEMP_Mission.introCam3 = "Go !";
		
		Config.AllMissions.Add (TEMP_Mission);


		TEMP_Mission = new OneMission ();

		TEMP_Mission.Id = 17;

		TEMP_Mission.Type = 39; // cargo && brokenboat

		TEMP_Mission.HasSB = true;
		TEMP_Mission.TypeSB = 0;

		TEMP_Mission.star2 = 1;

		TEMP_Mission.starmsg = "Stars collected";
		TEMP_Mission.starunite = "";
		TEMP_Mission.starsigne2 = "=";
		TEMP_Mission.starsigne3 = "=";

		TEMP_Mission.line1 = "Military Delivery";
		TEMP_Mission.line2 = "Deliver the broken tank to the base";
		TEMP_Mission.introCam1 = "Grab the tank";
		TEMP_Mission.introCam2 = "And drop them on base";
		TEMP_Mission.introCam3 = "In the correct side up";

		Config.AllMissions.Add (TEMP_Mission);

		TEMP_Mission = new OneMission ();

		TEMP_Mission.Id = 18;

		TEMP_Mission.Type = 5; // slalom

		TEMP_Mission.HasSB = false;
		TEMP_Mission.TypeSB = 0;

		TEMP_Mission.star2 = 40;

		TEMP_Mission.starmsg = "Time";
		TEMP_Mission.starunite = "sec";

		TEMP_Mission.opt1 = 0; // si 1 on stop ici

		TEMP_Mission.line1 = "Flight Examination";
		TEMP_Mission.line2 = "Finish the course";
		TEMP_Mission.introCam1 = "Go through the checkpoints";
		TEMP_Mission.introCam2 = "as fast as possible";
		TEMP_Mission.introCam3 = "Don't touch the rings !";

		Config.AllMissions.Add (TEMP_Mission);

		TEMP_Mission = new OneMission ();

		TEMP_Mission.Id = 19;

		// Second Type 8 entry. Its tighter values (45 and 60 metres) are repeated in opt1 and opt2
		// further down.
		TEMP_Mission.Type = 8;

		TEMP_Mission.HasSB = false;
		TEMP_Mission.TypeSB = 0;

		TEMP_Mission.star3 = 45;
		TEMP_Mission.star2 = 60;

		TEMP_Mission.starmsg = "Max Distance";
		TEMP_Mission.starunite = "m";

		TEMP_Mission.line1 = "Protect The VIP";
		TEMP_Mission.line2 = "Follow the Car";
		TEMP_Mission.introCam1 = "Try to follow the car !";
		TEMP_Mission.introCam2 = "Don't get outrun";
		TEMP_Mission.introCam3 = "Go !";

		TEMP_Mission.opt1 = 40;
		TEMP_Mission.opt2 = 55;

		Config.AllMissions.Add (TEMP_Mission);

		TEMP_Mission = new OneMission ();

		TEMP_Mission.Id = 20;

		TEMP_Mission.Type = 39; // cargo && brokenboat

		TEMP_Mission.HasSB = true;
		TEMP_Mission.TypeSB = 0;

		TEMP_Mission.star2 = 1;

		TEMP_Mission.starmsg = "Stars collected";
		TEMP_Mission.starunite = "";
		TEMP_Mission.starsigne2 = "=";
		TEMP_Mission.starsigne3 = "=";

		TEMP_Mission.line1 = "Cargo Drop";
		TEMP_Mission.line2 = "Unload all the vehicles";
		TEMP_Mission.introCam1 = "Grab all the vehicles";
		TEMP_Mission.introCam2 = "And drop them on the platform";
		TEMP_Mission.introCam3 = "In the correct side up";

		// After this Add the list holds 20 entries, at indexes 0 to 19.
		Config.AllMissions.Add (TEMP_Mission);
	}
}
