/*
 * Holds references to the controller, Baldi's script and a position, with no behaviour.
 */
using UnityEngine;

public class MathGameScript : MonoBehaviour
{
	public GameControllerScript gc;
	public BaldiScript baldiScript;
	public Vector3 playerPosition;
}
