/*
 * Applies graphics quality settings to every Terrain found at Awake and to the main camera. It
 * also runs a shared timer that raises a periodic refresh flag. Awake caches the terrains, the
 * camera and each setting's range. Start maps Config.Quality (-1, 0, 1) to a level of 0, 0.5 or 1
 * and calls SetQuality, which works out each setting and pushes it out. Update adds time to
 * Config.refreshObjectQualityTime and, each time it passes refreshObjectQualityHZ, sets
 * Config.refreshObjectQuality true for a single frame, so code polling that flag sees it about
 * once per second.
 */
using UnityEngine;

public class ManageQuality : MonoBehaviour
{
	
	Vector3	PixelError_C;
	float PixelError;
	Vector3	BaseMapDistance_C;
	float BaseMapDistance;
	Vector2 TreeDistance_C;
	float TreeDistance;
	Vector2 TreeBillboard_C;
	float TreeBillboard;
	Vector2 TreeFadeBillboard_C;
	float TreeFadeBillboard;
	Vector3 ObjectDistance_C;
	float ObjectDistance;
	Vector3	CameraDistance_C;
	float CameraDistance;
	Vector3	GrassDistance_C;
	float GrassDistance;
	
	Terrain[] allTerrain;
	Camera mainCamera;
	
	bool Anisotropic;
	
	public float InitQuality = 1f;
	
	private void Awake () {
		
		// The field initializer has already run, so the timer starts at the threshold and the
		// first Update pushes it over, raising the flag on the very first frame.
		Config.refreshObjectQualityTime = refreshObjectQualityHZ;
		
		// Only terrains that exist when Awake runs are collected; SetQuality never touches
		// terrains loaded later.
		allTerrain = (Terrain[])FindObjectsOfType (typeof(Terrain));
		
		mainCamera = Camera.main;
		
		PixelError_C = new Vector3(200, 100, 50);
		BaseMapDistance_C = new Vector3(700, 750, 800);
		TreeDistance_C = new Vector2(500, 2000);
		TreeBillboard_C = new Vector2(20, 40);
		TreeFadeBillboard_C = new Vector2(10, 20);
		GrassDistance_C = new Vector3(0,0,150);
		ObjectDistance_C = new Vector3(300,500,550);
		CameraDistance_C = new Vector3(1500, 2500, 2500);
		
		Anisotropic = false;
		
	}
	
	private void Start () {
		
		// Any other Config.Quality value leaves SetQuality uncalled, so the scene keeps its own
		// terrain and camera settings.
		if (Config.Quality == -1) SetQuality(0f);
		if (Config.Quality == 0) SetQuality(0.5f);
		if (Config.Quality == 1) SetQuality(1f);
		
	}
	
	float refreshObjectQualityHZ = 1f;
	
	private void Update () {
		
		Config.refreshObjectQualityTime += Time.deltaTime;
		if (Config.refreshObjectQualityTime > refreshObjectQualityHZ) {
			Config.refreshObjectQuality = true;
			Config.refreshObjectQualityTime = 0;
		} else {
			if (Config.refreshObjectQuality) Config.refreshObjectQuality = false;
		}
	}
	
	public void SetQuality(float i) {
		
		if (Config.DEBUG) Debug.Log("QUALITY : "+i);
		
		// Three-component ranges are resolved by Utils.QualityToV3 from the vector alone, while
		// the two-component ones below use the level i.
		PixelError = Utils.QualityToV3(PixelError_C);
		BaseMapDistance = Utils.QualityToV3(BaseMapDistance_C);
		// For example, i = 0.5 gives a tree distance of 500 + (2000 - 500) * 0.5 = 1250.
		TreeDistance = Mathf.Lerp(TreeDistance_C.x, TreeDistance_C.y, i);
		TreeBillboard = Mathf.Lerp(TreeBillboard_C.x, TreeBillboard_C.y, i);
		TreeFadeBillboard = Mathf.Lerp(TreeFadeBillboard_C.x, TreeFadeBillboard_C.y, i);
		GrassDistance = Utils.QualityToV3(GrassDistance_C);
		CameraDistance = Utils.QualityToV3(CameraDistance_C);
		ObjectDistance = Utils.QualityToV3(ObjectDistance_C);
		
		Anisotropic = true;
		
		if (i < 0.5f) {
			Anisotropic = true;
		}
		
		foreach(Terrain terrain in allTerrain) {
			terrain.heightmapPixelError = PixelError;
			terrain.basemapDistance = BaseMapDistance;
			terrain.treeDistance = TreeDistance;
			terrain.treeBillboardDistance = TreeBillboard;
			terrain.treeCrossFadeLength = TreeFadeBillboard;
			// A resolved grass distance of 0 sets density to 0, which turns detail rendering off
			// instead of only shortening it.
			if (GrassDistance > 0) {
				terrain.detailObjectDensity = 0.07f;
			} else {
				terrain.detailObjectDensity = 0f;
			}
			terrain.detailObjectDistance = GrassDistance;
		}
		
		// Publishes the object draw range through Config for other scripts to read.
		Config.ObjectDistance = ObjectDistance;
		
		// mainCamera is the Camera.main captured in Awake, so this needs a camera tagged
		// MainCamera in the scene.
		mainCamera.farClipPlane = CameraDistance;
		mainCamera.renderingPath = RenderingPath.Forward;
		
		if (Anisotropic) QualitySettings.anisotropicFiltering = AnisotropicFiltering.Enable;
		else QualitySettings.anisotropicFiltering = AnisotropicFiltering.Disable;
		
	}

}
