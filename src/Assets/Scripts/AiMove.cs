/*
 * An empty behaviour; the rocket chase tank carries it.
 */
using UnityEngine;

public class AiMove : MonoBehaviour
{
}
