/*
 * Places the camera in LateUpdate, after the player has moved. Normally it follows the Player from
 * behind. DecrocheAndGo detaches it and slides it between two points until StopDecroche gives
 * control back, with an optional snap straight behind the player.
 */
using UnityEngine;

public class CameraMove : MonoBehaviour
{
    // la camera suit l'helico par derriere
    public float AngleDefault = 15f;
    public float UpDefault = 5f;
    public float RightDefault;
    public float currentHeight;

    private Transform player;
    private bool decroche;
    private Vector3 fromPos;
    private Vector3 toPos;
    private float travel;

    void Awake()
    {
        player = GameObject.Find("Player").transform;
    }

    public void SetAngle(float a)
    {
        AngleDefault = a;
    }

    // la camera quitte l'helico et va de from a to
    public void DecrocheAndGo(Vector3 from, Vector3 to, Vector3 dir)
    {
        decroche = true;
        fromPos = from;
        toPos = to;
        travel = 0;
        transform.position = from;
        transform.rotation = Quaternion.LookRotation(dir);
    }

    public void StopDecroche(bool toPlayer)
    {
        decroche = false;
        if (toPlayer)
        {
            Follow();
        }
    }

    void LateUpdate()
    {
        if (decroche)
        {
            // travel grows by a tenth per second, so the slide takes ten seconds; Lerp clamps at
            // 1, so the camera then rests on toPos.
            travel += Time.deltaTime / 10f;
            transform.position = Vector3.Lerp(fromPos, toPos, travel);
        }
        else
        {
            Follow();
        }
    }

    void Follow()
    {
        // Height eases toward the player's height plus UpDefault. The spot is 12 behind the
        // player's heading, ignoring pitch and roll, and shifted sideways by RightDefault.
        currentHeight = Mathf.Lerp(currentHeight, player.position.y + UpDefault, Time.deltaTime * 2f);
        Vector3 pos = player.position - Quaternion.Euler(0, player.eulerAngles.y, 0) * Vector3.forward * 12f + player.right * RightDefault;
        pos.y = currentHeight;
        transform.position = pos;
        transform.rotation = Quaternion.Euler(AngleDefault, player.eulerAngles.y, 0);
    }
}
