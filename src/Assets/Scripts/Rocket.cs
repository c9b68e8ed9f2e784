/*
 * Flies a rocket forward, speeding up toward MAX_VITESSE, and turns it toward its target at
 * limited rates when homing. It destroys itself after five seconds or on its first contact. A
 * contact with the target or any of its children takes 25 from NoEscapeRocket.healthPunzer.
 */
using UnityEngine;

public class Rocket : MonoBehaviour
{
    public float MAX_VITESSE = 80f;
    // degres par seconde : X sur les cotes, Y en haut et en bas
    public float VitesseChercheuseX = 90f;
    public float VitesseChercheuseY = 45f;
    public bool isTeteChercheuse = true;
    public Transform currentTarget;

    private float speed;
    private float timeFly;
    private bool hasHit;

    // la roquette part a la vitesse de l'helico
    public void SetInit(float startSpeed)
    {
        speed = startSpeed;
    }

    void Update()
    {
        timeFly += Time.deltaTime;
        if (timeFly > 5f)
        {
            Destroy(gameObject);
            return;
        }
        // Acceleration equals MAX_VITESSE per second: from a start of 30 it reaches 80 after 0.625
        // s.
        speed = Mathf.MoveTowards(speed, MAX_VITESSE, MAX_VITESSE * Time.deltaTime);
        if (isTeteChercheuse && currentTarget)
        {
            Vector3 look = Quaternion.LookRotation(currentTarget.position - transform.position).eulerAngles;
            Vector3 now = transform.eulerAngles;
            // MoveTowardsAngle takes the short way round, so turning from 350 to 10 degrees is 20
            // degrees; roll stays at zero.
            transform.eulerAngles = new Vector3(Mathf.MoveTowardsAngle(now.x, look.x, VitesseChercheuseY * Time.deltaTime),
                                                Mathf.MoveTowardsAngle(now.y, look.y, VitesseChercheuseX * Time.deltaTime), 0);
        }
        transform.position = transform.position + transform.forward * speed * Time.deltaTime;
    }

    void OnCollisionEnter(Collision check)
    {
        Hit(check.gameObject);
    }

    void OnTriggerEnter(Collider check)
    {
        Hit(check.gameObject);
    }

    void Hit(GameObject other)
    {
        if (hasHit) return;
        hasHit = true;
        // touche la cible ou un de ses enfants
        for (Transform t = other.transform; t != null; t = t.parent)
        {
            if (currentTarget && t == currentTarget)
            {
                NoEscapeRocket.healthPunzer -= 25;
                break;
            }
        }
        Destroy(gameObject);
    }
}
