/*
 * Holds the on-screen control references and starts the map on Start. It also switches the second
 * button between its ready and waiting sprites.
 */
using UnityEngine;
using UnityEngine.UI;

public class ManageGUI : MonoBehaviour
{
    // les commandes a l'ecran
    public GameObject AllControls;
    public GuiButtonRect guiRightPad;
    public GuiButtonRect guiLeftPad;
    public GuiButtonRect guiCenterPad;

    // 2ieme bouton
    public Image secondButton;
    public Sprite secondReady;
    public Sprite secondWait;

    void Start()
    {
        GameObject.Find("MapButton").GetComponent<MapGui>().StartMe();
    }

    public void RefreshSecondBTTexture(bool ready)
    {
        secondButton.sprite = ready ? secondReady : secondWait;
    }
}
