/*
 * Holds only the jumpCount Text, which is set from outside.
 */
using UnityEngine;
using UnityEngine.UI;

public class JumpRopeScript : MonoBehaviour
{
	public Text jumpCount;
}
