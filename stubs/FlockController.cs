// Plain stand-in for the bird-flock asset's FlockController.
using UnityEngine;

public class FlockController : MonoBehaviour
{
    public int _childAmount;
    public int _updateDivisor = 1;
}
