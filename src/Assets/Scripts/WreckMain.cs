using UnityEngine;

public class WreckMain : MonoBehaviour
{
    // l'aimant previent la mission : une voiture de plus accrochee
    public void AttachCar()
    {
        // Counts in currentScore2, not currentScore.
        Config.currentScore2++;
    }
}
