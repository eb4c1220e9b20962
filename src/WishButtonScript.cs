/*
 * Holds references to the controller and a WishActivatorScript, with no behaviour.
 */
using UnityEngine;

public class WishButtonScript : MonoBehaviour
{
	public GameControllerScript gc;
	public WishActivatorScript wishActivator;
}
