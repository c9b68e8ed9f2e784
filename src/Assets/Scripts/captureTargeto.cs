using UnityEngine;

public class captureTargeto : MonoBehaviour
{
    // le viseur se met la ou la camera voit l'objet
    public GameObject WorldObject;
    public Camera Cam;

    void Update()
    {
        transform.position = Cam.WorldToScreenPoint(WorldObject.transform.position);
    }
}
