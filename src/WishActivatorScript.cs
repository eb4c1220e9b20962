/*
 * Adds no fields or behaviour; WishButtonScript refers to it by type.
 */
using UnityEngine;

public class WishActivatorScript : MonoBehaviour
{
}
