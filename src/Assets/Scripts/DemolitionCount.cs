using UnityEngine;

public class DemolitionCount : MonoBehaviour
{
    // un ballon eclate : on le compte
    public void touchObject()
    {
        GetComponent<AudioSource>().Play();
        Config.currentScore++;
    }
}
