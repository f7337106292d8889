// Stand-ins for assets from outside the project that the scripts only switch on and off or
// declare: the mobile first-person controller, the radar and a UI helper. They do nothing.
using UnityEngine;

public class FPSInputControllerMobile : MonoBehaviour
{
}

public class RadarSystem : MonoBehaviour
{
}

public class GeneralBasicCS : MonoBehaviour
{
}
