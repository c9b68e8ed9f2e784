using UnityEngine;

// la mission de la vache volante : DockerBoat sous un autre nom
public class FlyingCowMission : DockerBoat
{
}
