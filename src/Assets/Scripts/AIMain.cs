using UnityEngine;

public class AIMain : MonoBehaviour
{
    public bool isFinnish;

    // la voiture est finie : elle ne roule plus
    public void CarDestroy()
    {
        isFinnish = true;
        CarAIControlLighto control = GetComponent<CarAIControlLighto>();
        if (control)
        {
            control.driving = false;
        }
    }
}
