/*
 * Holds only a public active flag for other scripts to read.
 */
using UnityEngine;

public class EthanScript : MonoBehaviour
{
	public bool active;
}
