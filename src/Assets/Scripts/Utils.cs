/*
 * Static helpers for mission lookup, distance, random signs and quality-based picks.
 */
using UnityEngine;

public static class Utils
{
    // position de la mission dans Config.AllMissions
    public static int MissionGetPosFromId(int id)
    {
        // FindIndex gives -1 when no mission has that Id.
        return Config.AllMissions.FindIndex(m => m.Id == id);
    }

    // distance sans racine carree
    public static float DistanceFast(Vector3 a, Vector3 b)
    {
        // The sum of the axis gaps: (0, 0, 0) to (3, 4, 0) gives 7, where the straight-line
        // distance is 5.
        return Mathf.Abs(a.x - b.x) + Mathf.Abs(a.y - b.y) + Mathf.Abs(a.z - b.z);
    }

    // -1 ou 1
    public static int nbRandomSens()
    {
        return Random.Range(0, 2) == 0 ? -1 : 1;
    }

    // -1, 0 ou 1
    public static int nbRandomSens3()
    {
        return Random.Range(-1, 2);
    }

    public static float QualityToV3(Vector3 v)
    {
        // Quality -1 picks x, 0 picks y, and any other value picks z.
        if (Config.Quality == -1) return v.x;
        if (Config.Quality == 0) return v.y;
        return v.z;
    }
}
