/*
 * Holds the per-object state the magnet reads and writes: the connection flags, the reattach
 * cooldown and the two masses. It tints itself while inside a layer-14 trigger and pulls itself
 * down harder while free. It plays an impact sound only after it has been picked up once, and
 * counts a single flip into Config.currentScore3. RemoveCarAIScript strips every other script from
 * the object when it is picked up.
 */
using UnityEngine;

public class CanMagnet : MonoBehaviour {

    public bool isConnect=false;
	public bool isInTrash=false;
	public bool canFlip=false;
    public bool isFlip=false;
    public Color colorActive ;
    /// <summary>
    /// Seconds left before Aimant may attach this object again; Aimant only attaches it at exactly
    /// 0.
    /// </summary>
    public float countBeforeConnect;
    public bool isConnectedOnce = false;

    public float massFly=8f;
    public float massGround=80f;
    private Transform thisT;
    public AIMain myAi;
    void Awake()
    {
        thisT = transform;
        myAi = GetComponent<AIMain>();
    }

	void OnTriggerEnter (Collider other) 
	{
		if (other.gameObject.layer == 14 && !isConnect && !isInTrash) 
		{
			GetComponent<Renderer>().material.color=colorActive;
		}
	}

	void OnTriggerExit(Collider other)
	{
		if (other.gameObject.layer == 14) 
		{
			GetComponent<Renderer>().material.color=Color.white;
		}
	}
	
	void OnCollisionEnter(Collision check)
	{
        if (check.gameObject.layer == 11 || check.gameObject.layer == 9 || check.gameObject.layer == 8)
        {
            // Impacts stay silent until the object has been picked up once.
            if (GetComponent<AudioSource>() && !GetComponent<AudioSource>().isPlaying && isConnectedOnce)
            {
                GetComponent<AudioSource>().Play();
            }
        }
	}
	
	void FixedUpdate()
	{
        // ralantissement 
        if (!isConnect)
        {
            // Adds 8 units/s² of extra downward acceleration on top of gravity, but only while the
            // object is not attached.
            GetComponent<Rigidbody>().AddForce(-Vector3.up * 8, ForceMode.Acceleration);
        }
	}
	
    void Update()
    {
        if(countBeforeConnect>0)
        {
            // For example, starting at 1 it drops below zero after about a second and is clamped
            // to exactly 0, which is the value Aimant checks for.
            countBeforeConnect-=Time.deltaTime;
            if(countBeforeConnect<0f)
                countBeforeConnect=0f;
        }
        if (!canFlip || isFlip || isConnect)
        {
            return;
        }
        // eulerAngles lie between 0 and 360, so a tilt past 80° either way on x or z counts as a
        // flip: x=90 counts, while x=350 (a 10° tilt) does not.
        if ((thisT.eulerAngles.x > 80 && thisT.eulerAngles.x < 280)
            || (thisT.eulerAngles.z > 80 && thisT.eulerAngles.z < 280))
        {
            // isFlip latches, so each object adds to the score at most once.
            isFlip = true;
            Config.currentScore3++;
        }
    }
    public void RemoveCarAIScript()
    {
        MonoBehaviour[] AllScript = GetComponents<MonoBehaviour>();
        foreach (MonoBehaviour tmpScript in AllScript)
        {
            // The comparison uses the exact type, so only this component survives; every other
            // script on the object is destroyed.
            if (tmpScript.GetType() != typeof(CanMagnet))
            {
                Destroy(tmpScript);
            }
        }

        // The object needs children named "CollidersWheels" and "Audio"; if either is missing,
        // Find returns null and this line throws.
        transform.Find("CollidersWheels").gameObject.SetActive(false);
        transform.Find("Audio").gameObject.SetActive(false);
    }
}
