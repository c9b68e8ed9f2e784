/*
 * Keeps the launcher below and behind the ladder target and moves the aim point 25 units ahead of
 * it. Launch fires the four visible missiles m1 to m4 in turn, with a 2-second cooldown that also
 * drives the GUI button texture; after the fourth, all four reappear 1.5 seconds later. Each shot
 * spawns a Rocket at the hidden missile's position, passes the helicopter's forward speed, and
 * either sets currentTarget or turns homing off.
 */
using UnityEngine;

public class WeaponSystem : MonoBehaviour 
{
	public GameObject m1;
	public GameObject m2;
	public GameObject m3;
	public GameObject m4;
	private int currentM=0;
	public GameObject RocketT;
	private float timeBeforeLaunch;
	private ManageGUI myGui;
	private Transform Target;
	private Transform thisT;
    private HelicopterController myHeli;
	public Transform ViseurPos;
	// si on a une cible, ce script doit la montrer et doit l'envoyer au rocket
    public DemolitionHeliOne[] AllTarget;
    public NoEscapeOne[] AllTargetCar;
	public Transform currentTarget;
    public bool isCarMission;
	void Awake()
	{
		myGui = GameObject.Find("GuiControl").GetComponent<ManageGUI>();
        myHeli = GameObject.Find("Player").GetComponent<HelicopterController>();
		Target=GameObject.Find("PlayerLadder").transform;
		thisT=transform;
        AllTarget = GameObject.Find("AllTarget").GetComponentsInChildren<DemolitionHeliOne>();
        AllTargetCar = GameObject.Find("AllTarget").GetComponentsInChildren<NoEscapeOne>();
	}
	void Start()
	{
		myGui.RefreshSecondBTTexture(true);
	}
	
	void Update()
	{
		if(timeBeforeLaunch>0)
		{
			timeBeforeLaunch-=Time.deltaTime;
			if(timeBeforeLaunch <=0)
			{
				myGui.RefreshSecondBTTexture(true);
			}
		}
		
		// The launcher sits 0.23 units below and 0.8 units behind the target, using the target's
		// facing direction.
		thisT.position=Target.position-(Vector3.up*0.23f);
		thisT.position=thisT.position- (Target.forward*0.8f);
		thisT.rotation=Target.rotation;
		ViseurPos.position=thisT.position+ (thisT.forward*25f);
		
	}
	
	public void Launch()
	{
		if(timeBeforeLaunch>0)
		{
			return;
		}
        myGui.RefreshSecondBTTexture(false);
		// Update counts this down and re-enables the button texture when it reaches zero.
		timeBeforeLaunch=2f;
		Vector3 origin;
		if(currentM==0)
		{
			m1.SetActive(false);
			origin=m1.transform.position;
		}
		else if(currentM ==1)
		{
			m2.SetActive(false);
			origin=m2.transform.position;
		}
		else if(currentM ==2)
		{
			m3.SetActive(false);
			origin=m3.transform.position;
		}
		else 
		{
			m4.SetActive(false);
			origin=m4.transform.position;
		}
		// currentM runs 0, 1, 2, 3; after m4 fires it wraps to 0 and Reload is scheduled 1.5
		// seconds later, before the 2-second cooldown ends, so the next shot finds m1 visible
		// again.
		currentM++;
		if(currentM >3)
		{
			currentM=0;
			Invoke("Reload",1.5f);
		}
		
		GameObject rocket =Instantiate(RocketT,origin,transform.rotation);
		Rocket scriptRock = rocket.GetComponent<Rocket>();
        if (isCarMission)
        {
            // In car missions the rocket's top speed is doubled and its homing rates are tripled.
            scriptRock.MAX_VITESSE *= 2f;
            scriptRock.VitesseChercheuseY *= 3f;
            scriptRock.VitesseChercheuseX *= 3f;
        }
        scriptRock.SetInit(myHeli.SpeedForward);
		if(currentTarget!=null)
		{
			scriptRock.currentTarget=currentTarget;
		}
        else
        { // pas de cible
            scriptRock.isTeteChercheuse = false;
        }
		
	}
	
	private void Reload()
	{
		m1.SetActive(true);
		m2.SetActive(true);
		m3.SetActive(true);
		m4.SetActive(true);
	}
}
