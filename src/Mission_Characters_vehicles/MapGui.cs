/*
 * Draws a top-right minimap that scrolls under a centred player arrow and can animate into a
 * whole-map view. The whole map shows every mission start with its mission count and three star
 * slots. StartMe must run first: it finds the Player and Missions objects, takes the button rect
 * width as the minimap size, and derives every other size from it. Step drives a state machine: 0
 * is the minimap, 1 is growing, 3 is the whole map and 2 is shrinking back. wholemapShow and
 * wholemapHide start the transitions, Update interpolates the square rect, and OnGUI picks what to
 * draw from Step.
 */
using UnityEngine;

public class MapGui : MonoBehaviour {
	
	public float Speed = 10f;
	public float ZoomMiniMap = 0.3f;
	/// <summary>
	/// Half the UV window size, used to centre the sampled window on the player.
	/// </summary>
	private float ZoomMiniMapDIV2;
	public Texture txtMap;
	public Texture txtPlayer;
	public Texture txtLevel;
	public Texture txtStarOn;
	public Texture txtStarOff;
	
	public bool isActive = true;
	
	private Rect rectMap;
	private Rect rectMiniLevel;
	private Rect rectMiniPlayer;
	private Rect rectMiniMap;
	
	private float wMiniMap;
	private float wWholeMap;
	private float wFrom;
	private float currentW;
	private float wMiniPlayer;
	private float wWholePlayer;
	private float wWholeLevel;
	private float wStar;
	
	private Vector2 centerPlayer;
	
	private int Step;
	private float timeStep;
	
	private float ratioMap2D3D;
	
	private bool initFont;
	
	private Transform playerPosition;
	private StartMission[] allLevelPositions;
	private ManageMission manageMission;
	
	private GuiButtonRect myButton;
	
	public int mapN;
	public GameObject garageButton;
	
	public void StartMe () {
		initFont = false;
		isActive = true;
		playerPosition = GameObject.Find("Player").transform;
		manageMission = GameObject.Find("Missions").GetComponent<ManageMission>();
		allLevelPositions = GameObject.Find("Missions").GetComponentsInChildren<StartMission>();
		
		myButton = GetComponent<GuiButtonRect>();
		wMiniMap = myButton.myRect.width;
		// The whole map is 3.3 times the minimap but never taller than the screen; for example, a
		// 200 px minimap on a 600 px screen gives min(600, 660) = 600.
		wWholeMap = Mathf.Min(Screen.height, wMiniMap*3.3f);
		wMiniPlayer = wMiniMap*0.1f;
		wWholePlayer = wWholeMap*0.05f;
		wWholeLevel = wWholeMap*0.05f;
		wStar = wWholeLevel*0.6f;
		// Pixels per world unit, so 3000 world units span the whole map; with wWholeMap at 600
		// this is 0.2.
		ratioMap2D3D = wWholeMap / 3000f;
		ZoomMiniMapDIV2 = ZoomMiniMap / 2;
		
		currentW = wMiniMap;
		Step = 0;
		
		rectMap = new Rect( Screen.width - wMiniMap , 0 , wMiniMap, wMiniMap );
		
		rectMiniPlayer = new Rect( rectMap.x + rectMap.width/2 - wMiniPlayer/2 , rectMap.y + rectMap.height/2 - wMiniPlayer/2, wMiniPlayer, wMiniPlayer);
		centerPlayer = new Vector2(rectMiniPlayer.x+wMiniPlayer/2 , rectMiniPlayer.y+wMiniPlayer/2);
		
		// UV window into txtMap as a fraction of the texture; a ZoomMiniMap of 0.3 shows 30% of
		// the map in each direction.
		rectMiniMap = new Rect(0,0, ZoomMiniMap, ZoomMiniMap);
		
	}
	
	private void Update () {
		
		if (Step == 1) {
			//wholemap appear progressivly
			timeStep+=Time.deltaTime*Speed;
			// timeStep reaches 1 after 1/Speed seconds (0.1 s at Speed 10). The size then snaps to
			// the end value and the whole-map view with markers takes over.
			if (timeStep < 1f) {
				currentW = Mathf.Lerp(wFrom, wWholeMap, timeStep);
			} else {
				currentW = wWholeMap;
				Step = 3;
			}
			rectMap = new Rect( Screen.width - currentW , 0 , currentW, currentW );
		} else if (Step == 2) {
			//wholemap disappear progressivly
			timeStep+=Time.deltaTime*Speed;
			if (timeStep < 1f) {
				currentW = Mathf.Lerp(wFrom, wMiniMap, timeStep);
			} else {
				currentW = wMiniMap;
				// Shrinking is complete, so the state returns to the plain minimap.
				Step = 0;
			}
			rectMap = new Rect( Screen.width - currentW , 0 , currentW, currentW );
		}
	}
	
	//start the animation to resize the map to the wholemap
	public void wholemapShow () {
		if (!isActive) return;
		garageButton.SetActive(false);
		Step = 1;
		// Starting from currentW rather than a fixed size lets a show interrupt a hide halfway
		// without a jump.
		wFrom = currentW;
		timeStep = 0;
		GetComponent<AudioSource>().Play();
	}
	//start the animation to resize the map to the minimap
	public void wholemapHide () {
		if (!isActive) return;
		garageButton.SetActive(true);
		Step = 2;
		wFrom = currentW;
		timeStep = 0;
		GetComponent<AudioSource>().Play();
	}
	//draw the map depending of the current Step (IN ANIM MAP, IN WHOLEMAP)
	private void OnGUI() {
		
		if (!isActive) return;
		
		GUI.depth = 2;
		GUI.skin = Config.guiskin;
		
		if (!initFont) {
			initFont = true;
			// The font size is set only on the first OnGUI after StartMe, scaled by
			// Config.WidthRatio.
			GUI.skin.GetStyle("GameLabelMission").fontSize = Mathf.RoundToInt(10f*Config.WidthRatio);
		}
		
		
		// While shrinking (Step 2), the scrolling minimap is drawn inside the resizing rect. While
		// growing (Step 1), the full texture is drawn without markers.
		if (Step == 0 || Step == 2 ) {
			//we are in animation to change map size OR we dont display wholemap
			
			rectMiniMap.x = ProjectionMap(playerPosition.position.x)/wWholeMap - ZoomMiniMapDIV2;
			rectMiniMap.y = ProjectionMap(playerPosition.position.z)/wWholeMap - ZoomMiniMapDIV2;
			
			GUI.DrawTextureWithTexCoords(rectMap, txtMap , rectMiniMap,true);
			
			// RotateAroundPivot changes the GUI matrix for everything drawn after it in this OnGUI
			// call, so the arrow turns with the player's yaw.
			GUIUtility.RotateAroundPivot(playerPosition.eulerAngles.y, centerPlayer );
			GUI.DrawTexture(rectMiniPlayer, txtPlayer);
			
		} else if (Step == 3 || Step == 1) {
			
			GUI.DrawTexture(rectMap , txtMap);
			
			if (Step == 3) {
				// This local shadows the field; its size is reused for every mission marker while
				// x and y are overwritten.
				Rect rectMiniLevel = new Rect( 0 , 0 , wWholeLevel , wWholeLevel );
				
				foreach(StartMission level  in allLevelPositions) {
					rectMiniLevel.x = rectMap.x + ProjectionMap( level.transform.position.x ) - wWholeLevel/2;
					rectMiniLevel.y = rectMap.y + ProjectionMap( -level.transform.position.z ) - wWholeLevel/2;
					// On map 1, the markers for missions 18 and 11 are shifted by 30% of the
					// marker size.
					if (mapN == 1) {
						if (level.ID == 18) rectMiniLevel.y += rectMiniLevel.height*0.3f;
						else if (level.ID == 11) {
							rectMiniLevel.x += rectMiniLevel.width*0.3f;
							rectMiniLevel.y -= rectMiniLevel.height*0.3f;
						}
					}
					GUI.DrawTexture(rectMiniLevel , txtLevel);
					GUI.Label( new Rect( rectMiniLevel.x , rectMiniLevel.y + rectMiniLevel.height*0.1f , rectMiniLevel.width , wStar) ,level.nbMission.ToString() ,"GameLabelMission");

					int idx = Utils.MissionGetPosFromId (level.ID);
					// On map 2, mission 21 reads its stars from the slot of mission 1.
					if (mapN == 2 && level.ID == 21) idx = Utils.MissionGetPosFromId(1);
					Rect starRect = new Rect(0,0,wStar,wStar);
					starRect.y = rectMiniLevel.y + rectMiniLevel.height*0.6f;
					// The three slots sit at centre -1.5, -0.5 and +0.5 star widths. Left lights
					// above 0, middle above 1 and right above 2, so a rating of 2 lights left and
					// middle.
					starRect.x = rectMiniLevel.x + rectMiniLevel.width/2 - wStar*1.5f;
					if (manageMission.tabStar[idx] > 0) {
						GUI.DrawTexture(starRect , txtStarOn);
					} else {
						GUI.DrawTexture(starRect , txtStarOff);
					}
					starRect.x = rectMiniLevel.x + rectMiniLevel.width/2 + wStar*0.5f;
					if (manageMission.tabStar[idx] > 2) {
						GUI.DrawTexture(starRect , txtStarOn);
					} else {
						GUI.DrawTexture(starRect , txtStarOff);
					}
					starRect.x = rectMiniLevel.x + rectMiniLevel.width/2 - wStar/2;
					if (manageMission.tabStar[idx] > 1) {
						GUI.DrawTexture(starRect , txtStarOn);
					} else {
						GUI.DrawTexture(starRect , txtStarOff);
					}
				}
				
				// The player marker is drawn after all mission markers, so the rotation that
				// follows affects only the arrow.
				Rect rectMiniPlayer = new Rect(rectMap.x + ProjectionMap( playerPosition.position.x ) - wWholePlayer/2 , rectMap.y + ProjectionMap( -playerPosition.position.z ) - wWholePlayer/2, wWholePlayer, wWholePlayer);
				GUIUtility.RotateAroundPivot(playerPosition.eulerAngles.y , new Vector2( rectMiniPlayer.x + wWholePlayer/2 , rectMiniPlayer.y + wWholePlayer/2 ));
				GUI.DrawTexture(rectMiniPlayer, txtPlayer);
				
			}
			
		}
		
	}
	
	//Project a position from unity plane to the map plane in pixel
	private float ProjectionMap(float v) {
		// Maps a world coordinate to pixels with world 0 at the map centre; for example, 1500 *
		// 0.2 + 600/2 = 600, the right edge.
		return v * ratioMap2D3D + wWholeMap / 2;
	}
	
}
