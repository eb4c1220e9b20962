/*
 * Holds only a public active flag for other scripts to read.
 */
using UnityEngine;

public class BullyScript : MonoBehaviour
{
	public bool active;
}
