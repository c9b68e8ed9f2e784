/*
 * Blinks a Renderer between color1 and color2 every half second while a warning is on. setWarning
 * restarts the cycle on color1, and turning the warning off leaves color2 showing.
 */
using UnityEngine;

public class Clignote : MonoBehaviour
{
    // le pad clignote entre deux couleurs
    public Color color1 = Color.red;
    public Color color2 = Color.white;

    private bool isWarning;
    private bool isColor1;
    private float timeBlink;

    public void setWarning(bool on)
    {
        isWarning = on;
        isColor1 = on;
        timeBlink = 0;
        GetComponent<Renderer>().material.color = on ? color1 : color2;
    }

    void Update()
    {
        if (!isWarning) return;
        timeBlink += Time.deltaTime;
        if (timeBlink >= 0.5f)
        {
            timeBlink = 0;
            isColor1 = !isColor1;
            GetComponent<Renderer>().material.color = isColor1 ? color1 : color2;
        }
    }
}
