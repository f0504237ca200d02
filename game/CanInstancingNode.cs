/*
 * Empty component with no members; it can only act as a tag placed on objects.
 */
using UnityEngine;


public class CanInstancingNode : MonoBehaviour
{
}
