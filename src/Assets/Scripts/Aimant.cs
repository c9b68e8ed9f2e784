/*
 * Attaches magnet-able objects to this magnet with a FixedJoint when they touch it, and releases
 * them all on DettachObj. It also pins the magnet chain's first joint just above the ladder target
 * on every physics step. AttachedObj and isMagnet hold what is currently attached, and the GUI's
 * second button texture is refreshed from isMagnet on each change. Awake requires firstJoin to be
 * assigned and the objects "GuiControl" and "PlayerLadder" to exist.
 */
using UnityEngine;
using System.Collections.Generic;

public class Aimant : MonoBehaviour 
{
	private ManageGUI myGui;
	public bool isMagnet;
	/// <summary>
	/// Objects currently held by a joint; DettachObj walks this list to undo each attachment, then
	/// empties it.
	/// </summary>
	public List<CanMagnet> AttachedObj;
	public Transform firstJoin;
	private Transform Target; // hauteur de l'aimant
	private WreckMain myWreckMission;
    /// <summary>
    /// Counts the physics steps in which every chain rigidbody had its motion zeroed; the zeroing
    /// stops once it reaches 10.
    /// </summary>
    public int onced;
    public Rigidbody[] allchilds;
	void Awake()
	{
        // Collected from firstJoin's parent, so the list covers every rigidbody in that hierarchy,
        // not just the joints below firstJoin.
        allchilds = firstJoin.parent.GetComponentsInChildren<Rigidbody>();
		myGui = GameObject.Find("GuiControl").GetComponent<ManageGUI>();
		AttachedObj=new List<CanMagnet>();
		Target=GameObject.Find("PlayerLadder").transform;
	}
	
	void Start()
	{
		myGui.RefreshSecondBTTexture(false);
		// myWreckMission is only looked up for this mission type, and AttachObject uses it only
		// under the same check, so the two conditions must stay in sync.
		if(Config.currentMISSION.Type==37) // on avertie la mission qu'un objet a accrocher l'aimant
		{
			myWreckMission=GameObject.Find("Mission").GetComponent<WreckMain>();
		}
    }
	
	void OnCollisionEnter(Collision check)
	{
        // AimantCan 11
		if(check.gameObject.layer==11 && check.gameObject.CompareTag("Aimant"))
		{
            CanMagnet tmpCan = check.gameObject.GetComponent<CanMagnet>();
			AttachObject(tmpCan);
		}
	}

	private void AttachObject(CanMagnet tmpCan)
	{
		// The cooldown must be exactly zero: DettachObj sets it to 1, and CanMagnet.Update counts
		// it down and clamps it to 0, so a released object cannot reattach for about one second.
		if(tmpCan!=null && !tmpCan.isConnect && !tmpCan.isInTrash && tmpCan.countBeforeConnect==0f)
		{
			isMagnet=true;
			GetComponent<AudioSource>().Play();
			tmpCan.isConnect=true;
            tmpCan.isConnectedOnce = true;
            // The lighter flying mass is used while attached, and DettachObj restores massGround.
            tmpCan.GetComponent<Rigidbody>().mass = tmpCan.massFly;
            if (tmpCan.myAi != null)
            {
                // Destroy is deferred until the end of the frame, so myAi can still receive
                // CarDestroy after the scripts are queued for removal.
                tmpCan.RemoveCarAIScript();
                tmpCan.myAi.CarDestroy();
            }
			myGui.RefreshSecondBTTexture(isMagnet);
			// il faut faire une jointure avec le GameObejct
			FixedJoint fj=tmpCan.gameObject.AddComponent<FixedJoint>();
			fj.connectedBody=GetComponent<Rigidbody>();
			if(Config.currentMISSION.Type==37) // on avertie la mission qu'un objet a accrocher l'aimant
			{
				myWreckMission.AttachCar();
			}
			AttachedObj.Add(tmpCan);
		}
	}
	
	
	public void DettachObj()
	{
		// With nothing attached, no sound plays, but the state below is still reset.
		if(isMagnet)
		{
			GetComponent<AudioSource>().Play();
			// il faut défaire tte les jointures 
            foreach (CanMagnet myCan in AttachedObj)
			{
                myCan.isConnect = false; // petite temporisation avant de pouvoir se reaccrocher
                myCan.countBeforeConnect = 1;
                myCan.GetComponent<Rigidbody>().mass = myCan.massGround;
                Destroy(myCan.gameObject.GetComponent<FixedJoint>());
            }
		}
		// 2 ieme bouton pour dettach
		isMagnet=false;
        myGui.RefreshSecondBTTexture(false);
		AttachedObj.Clear();
	}	
	
	// l'aimant doit se mettre a la meme altitude que le player
	void FixedUpdate()
	{
        // During steps 2 and 6 the first joint is handed over to physics and stops following the
        // target.
        if (Config.Step == 2 || Config.Step == 6)
        {
            if (firstJoin.GetComponent<Rigidbody>().isKinematic)
            {
                firstJoin.GetComponent<Rigidbody>().isKinematic = false;
            }
            return;
        }
		// Otherwise the joint is placed 0.2 units above the ladder and matches its rotation,
		// ignoring physics.
		firstJoin.position=Target.position+(Vector3.up*0.2f);		
		firstJoin.rotation=Target.rotation;
        // Only steps that reach this point are counted, so the zeroing covers the first 10 steps
        // in which the chain follows the target.
        if (onced < 10)
        {
            foreach (Rigidbody child in allchilds)
            {
                child.velocity = Vector3.zero;
                child.angularVelocity = Vector3.zero;
            }
            onced++;
        }
	}
}
