/*
 * Marks the garage as visited, then loads the "Garage" scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PauseGui : MonoBehaviour
{
    public void onClick_Garage()
    {
        GarageAnalytics.visitedGarage = true;
        SceneManager.LoadScene("Garage");
    }
}
