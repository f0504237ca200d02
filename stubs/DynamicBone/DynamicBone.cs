// Stands in for the Dynamic Bone asset: the component the game turns on and off; no bone simulation.
using UnityEngine;

public class DynamicBone : MonoBehaviour
{
}
