using UnityEngine;

public class GuiButtonRect : MonoBehaviour
{
    // la place du bouton a l'ecran
    public Rect myRect;
}
