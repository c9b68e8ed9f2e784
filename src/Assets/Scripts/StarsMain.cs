using UnityEngine;

public class StarsMain : MonoBehaviour
{
    // toutes les etoiles du vol libre
    public void ActiveAllStars(bool on)
    {
        foreach (Transform star in transform)
        {
            star.gameObject.SetActive(on);
        }
    }
}
