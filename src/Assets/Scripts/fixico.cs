using UnityEngine;

public static class fixico
{
    // le jeu repart
    public static void fix()
    {
        Time.timeScale = 1f;
    }
}
