/*
 * Every frame, puts the Chalkboard material on the first eight wall renderers when spoopMode is on
 * and the Chalkface spawn chance is 6 or lower. Otherwise it puts NoChalkboard on them.
 */
using UnityEngine;

public class BlankChalkboardScript : MonoBehaviour
{
	public Material Chalkboard;
	public Material NoChalkboard;
	public MeshRenderer Wall;
	public MeshRenderer Wall2;
	public MeshRenderer Wall3;
	public MeshRenderer Wall4;
	public MeshRenderer Wall5;
	public MeshRenderer Wall6;
	public MeshRenderer Wall7;
	public MeshRenderer Wall8;
	public MeshRenderer Wall9;
	public MeshRenderer Wall10;
	public MeshRenderer Wall11;

	public CharacterSpawnChanceScript SpawnChance;
	public GameControllerScript gc;
	
    void Start()
    {

	}

	void Update()
	{
		// For example, a chance of 4 with spoopMode on shows chalkboards, while a chance of 7, or
		// spoopMode off, clears them.
		if (this.SpawnChance.ChalkfaceSpawnChance <= 6f && gc.spoopMode)
		{
			Wall.material = Chalkboard;
			Wall2.material = Chalkboard;
			Wall3.material = Chalkboard;
			Wall4.material = Chalkboard;
			Wall5.material = Chalkboard;
			Wall6.material = Chalkboard;
			Wall7.material = Chalkboard;
			Wall8.material = Chalkboard;

		} else
		{
			Wall.material = NoChalkboard;
			Wall2.material = NoChalkboard;
			Wall3.material = NoChalkboard;
			Wall4.material = NoChalkboard;
			Wall5.material = NoChalkboard;
			Wall6.material = NoChalkboard;
			Wall7.material = NoChalkboard;
			Wall8.material = NoChalkboard;

		}
	}
}
