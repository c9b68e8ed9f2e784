/*
 * An empty behaviour; the rocket chase keeps it in aiPhys.
 */
using UnityEngine;

public class AiPhysique : MonoBehaviour
{
}
