/*
 * Caps the copter's speed in every physics step and offers sound and crash switches. The cap is
 * copied from FORWARD_MAXSPEED only in Awake and ChangeAllMaxspeed, so a changed FORWARD_MAXSPEED
 * applies only after ChangeAllMaxspeed.
 */
using UnityEngine;

public class HelicopterController : MonoBehaviour
{
    public float FORWARD_MAXSPEED = 30f;
    public bool CanCrash = true;

    private float maxSpeed;
    private Rigidbody myBody;

    void Awake()
    {
        myBody = GetComponent<Rigidbody>();
        ChangeAllMaxspeed();
    }

    public void ChangeAllMaxspeed()
    {
        maxSpeed = FORWARD_MAXSPEED;
    }

    // vitesse le long de l'axe avant de l'helico
    public float SpeedForward
    {
        get { return Vector3.Dot(myBody.velocity, transform.forward); }
    }

    void FixedUpdate()
    {
        // Scales the whole velocity and keeps its direction: (30, 0, 40) has length 50, and with a
        // cap of 30 it becomes (18, 0, 24).
        if (myBody.velocity.magnitude > maxSpeed)
        {
            myBody.velocity = myBody.velocity.normalized * maxSpeed;
        }
    }

    public void StopSounds()
    {
        foreach (AudioSource item in GetComponents<AudioSource>())
        {
            item.Stop();
        }
    }

    // mission qui commence en l'air : moteur lance tout de suite
    public void StartAir()
    {
        GetComponent<AudioSource>().Play();
    }

    public void setCan()
    {
        CanCrash = true;
    }
}
