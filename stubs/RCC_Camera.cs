// Stand-in for RCC_Camera, the camera script of the car-controller asset: the game only turns it
// off, so it has no members of its own.
public class RCC_Camera : UnityEngine.MonoBehaviour
{
}
