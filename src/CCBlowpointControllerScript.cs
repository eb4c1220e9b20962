/*
 * While CloudyCopter.active is set, spawnpoint.id picks one of eleven branches. Each branch writes
 * a target point into player.BlowThing and switches on one matching blowpoint and particle pair.
 * The target has a fixed height of 4, takes one horizontal coordinate from a Blow transform and
 * takes the other from the player's current position. Any other id, or an inactive copter, clears
 * player.OnBlowing and switches off all twelve pairs. Start applies that same cleared state before
 * the first frame.
 */
using UnityEngine;

public class CCBlowpointControllerScript : MonoBehaviour
{
	/// <summary>
	/// Its id selects the branch in Update: ids 0 to 10 each have a branch, and any other value
	/// falls through to the clearing branch.
	/// </summary>
	public CloudyCopterSpawnpointScript spawnpoint;
	public CloudyCopterScript CloudyCopter;
	/// <summary>
	/// BlowpointN and ParticleN are always toggled together; for N from 1 to 11 they switch on when
	/// spawnpoint.id equals N minus 1.
	/// </summary>
	public GameObject Blowpoint1;
	public GameObject Particle1;
	public GameObject Blowpoint2;
	public GameObject Particle2;
	public GameObject Blowpoint3;
	public GameObject Particle3;
	public GameObject Blowpoint4;
	public GameObject Particle4;
	public GameObject Blowpoint5;
	public GameObject Particle5;
	public GameObject Blowpoint6;
	public GameObject Particle6;
	public GameObject Blowpoint7;
	public GameObject Particle7;
	public GameObject Blowpoint8;
	public GameObject Particle8;
	public GameObject Blowpoint9;
	public GameObject Particle9;
	public GameObject Blowpoint10;
	public GameObject Particle10;
	public GameObject Blowpoint11;
	public GameObject Particle11;
	public GameObject Blowpoint12;
	public GameObject Particle12;
	/// <summary>
	/// Each BlowN supplies only one coordinate of player.BlowThing: x for Blow1, Blow2, Blow5,
	/// Blow8 and Blow9, and z for Blow3, Blow4, Blow6, Blow7, Blow10 and Blow11.
	/// </summary>
	public Transform Blow1;
	public Transform Blow2;
	public Transform Blow3;
	public Transform Blow4;
	public Transform Blow5;
	public Transform Blow6;
	public Transform Blow7;
	public Transform Blow8;
	public Transform Blow9;
	public Transform Blow10;
	public Transform Blow11;
	public Transform Blow12;

	public PlayerScript player;
	/// <summary>
	/// Supplies whichever horizontal coordinate of BlowThing the chosen Blow transform does not,
	/// and is read fresh each frame.
	/// </summary>
	public Transform playerTransform;

	void Start()
	{
		// Each referenced object is dereferenced here with no null check, so every field must be
		// assigned.
		player.OnBlowing = false;
		Blowpoint1.SetActive(false);
		Particle1.SetActive(false);
		Blowpoint2.SetActive(false);
		Particle2.SetActive(false);
		Blowpoint3.SetActive(false);
		Particle3.SetActive(false);
		Blowpoint4.SetActive(false);
		Particle4.SetActive(false);
		Blowpoint5.SetActive(false);
		Particle5.SetActive(false);
		Blowpoint6.SetActive(false);
		Particle6.SetActive(false);
		Blowpoint7.SetActive(false);
		Particle7.SetActive(false);
		Blowpoint8.SetActive(false);
		Particle8.SetActive(false);
		Blowpoint9.SetActive(false);
		Particle9.SetActive(false);
		Blowpoint10.SetActive(false);
		Particle10.SetActive(false);
		Blowpoint11.SetActive(false);
		Particle11.SetActive(false);
		Blowpoint12.SetActive(false);
		Particle12.SetActive(false);
	}

	void Update()
	{
		// Branches are tested in order and the first match wins; a matching branch switches only
		// its own pair on and leaves the other pairs as they were.
		if (spawnpoint.id == 0 && CloudyCopter.active)
		{

			player.BlowThing = new Vector3(Blow1.position.x, 4f, playerTransform.position.z);
			Blowpoint1.SetActive(true);
			Particle1.SetActive(true);
		}
		else if (spawnpoint.id == 1 && CloudyCopter.active)
		{

			player.BlowThing = new Vector3(Blow2.position.x, 4f, playerTransform.position.z);
			Blowpoint2.SetActive(true);
			Particle2.SetActive(true);
		}
		else if (spawnpoint.id == 2 && CloudyCopter.active)
		{

			// Example: with Blow3 at z = 30 and the player at (12, 1, 5), BlowThing becomes (12,
			// 4, 30).
			player.BlowThing = new Vector3(playerTransform.position.x, 4f, Blow3.position.z);
			Blowpoint3.SetActive(true);
			Particle3.SetActive(true);
		}
		else if (spawnpoint.id == 3 && CloudyCopter.active)
		{

			player.BlowThing = new Vector3(playerTransform.position.x, 4f, Blow4.position.z);
			Blowpoint4.SetActive(true);
			Particle4.SetActive(true);
		}
		else if (spawnpoint.id == 4 && CloudyCopter.active)
		{

			player.BlowThing = new Vector3(Blow5.position.x, 4f, playerTransform.position.z);
			Blowpoint5.SetActive(true);
			Particle5.SetActive(true);
		}
		else if (spawnpoint.id == 5 && CloudyCopter.active)
		{

			player.BlowThing = new Vector3(playerTransform.position.x, 4f, Blow6.position.z);
			Blowpoint6.SetActive(true);
			Particle6.SetActive(true);
		}
		else if (spawnpoint.id == 6 && CloudyCopter.active)
		{

			player.BlowThing = new Vector3(playerTransform.position.x, 4f, Blow7.position.z);
			Blowpoint7.SetActive(true);
			Particle7.SetActive(true);

		}
		else if (spawnpoint.id == 7 && CloudyCopter.active)
		{

			player.BlowThing = new Vector3(Blow8.position.x, 4f, playerTransform.position.z);
			Blowpoint8.SetActive(true);
			Particle8.SetActive(true);
		}
		else if (spawnpoint.id == 8 && CloudyCopter.active)
		{

			player.BlowThing = new Vector3(Blow9.position.x, 4f, playerTransform.position.z);
			Blowpoint9.SetActive(true);
			Particle9.SetActive(true);
		}
		else if (spawnpoint.id == 9 && CloudyCopter.active)
		{

			player.BlowThing = new Vector3(playerTransform.position.x, 4f, Blow10.position.z);
			Blowpoint10.SetActive(true);
			Particle10.SetActive(true);
		}
		else if (spawnpoint.id == 10 && CloudyCopter.active)
		{

			player.BlowThing = new Vector3(playerTransform.position.x, 4f, Blow11.position.z);
			Blowpoint11.SetActive(true);
			Particle11.SetActive(true);
		}
		else
		{
			// Reached when the copter is inactive or the id is outside 0 to 10; it runs on every
			// such frame, so the pairs are held off.
			player.OnBlowing = false;
			Blowpoint1.SetActive(false);
			Particle1.SetActive(false);
			Blowpoint2.SetActive(false);
			Particle2.SetActive(false);
			Blowpoint3.SetActive(false);
			Particle3.SetActive(false);
			Blowpoint4.SetActive(false);
			Particle4.SetActive(false);
			Blowpoint5.SetActive(false);
			Particle5.SetActive(false);
			Blowpoint6.SetActive(false);
			Particle6.SetActive(false);
			Blowpoint7.SetActive(false);
			Particle7.SetActive(false);
			Blowpoint8.SetActive(false);
			Particle8.SetActive(false);
			Blowpoint9.SetActive(false);
			Particle9.SetActive(false);
			Blowpoint10.SetActive(false);
			Particle10.SetActive(false);
			Blowpoint11.SetActive(false);
			Particle11.SetActive(false);
			Blowpoint12.SetActive(false);
			Particle12.SetActive(false);
		}
	}
}
