/*
 * Holds only the driving flag, which AIMain.CarDestroy clears.
 */
using UnityEngine;

public class CarAIControlLighto : MonoBehaviour
{
    public bool driving = true;
}
