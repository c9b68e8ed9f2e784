/*
 * On Awake, sets pixel lights to zero and destroys every object in allGameObject. The two quality
 * methods switch the main camera between vertex-lit and forward rendering, and both keep pixel
 * lights at zero.
 */
using UnityEngine;

public class DetailShow : MonoBehaviour {

	public GameObject[] allGameObject;
	private Terrain  myTerrain;
	private Transform  watterEffect;
	private GameObject myOmbre;
	private GameObject myTerrainObj;
    private Transform lightEffect;
	private Ombre myOmbreScript;
	void Awake()
	{
		QualitySettings.pixelLightCount = 0;
		hideDetail();
	}
    public void hideDetail()
    {
        foreach (GameObject tmp in allGameObject)
        {
            Destroy(tmp);
        }

    }

    public void setLowQuality()
    {
        QualitySettings.pixelLightCount = 0;
        // Camera.main requires a camera tagged MainCamera.
        Camera.main.renderingPath =  RenderingPath.VertexLit;
    }

    public void setHighQuality()
    {
        QualitySettings.pixelLightCount = 0;
        Camera.main.renderingPath = RenderingPath.Forward;
    }
}
