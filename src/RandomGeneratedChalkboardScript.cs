/*
 * Gives each of fifteen wall renderers a randomly chosen chalkboard material. Start rolls one
 * index per wall into the 26-entry Chalkboard array, and Update writes the matching material to
 * each wall every frame. The indices never change after Start, so the walls keep the same look for
 * the whole scene, and two walls can get the same material.
 */
using UnityEngine;

public class RandomGeneratedChalkboardScript : MonoBehaviour
{

    /// <summary>
    /// All 26 slots must be filled: an index can be anything from 0 to 25, and an unfilled slot
    /// would be assigned to its wall as null.
    /// </summary>
    public Material[] Chalkboard = new Material[26];
    /// <summary>
    /// Index into Chalkboard for Wall; id2 through id15 pair with Wall2 through Wall15 by number.
    /// </summary>
    private int id; 
    private int id2;
    private int id3;
    private int id4;
    private int id5;
    private int id6;
    private int id7;
    private int id8;
    private int id9;
    private int id10;
    private int id11;
    private int id12;
    private int id13;
    private int id14;
    private int id15;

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
    public MeshRenderer Wall12;
    public MeshRenderer Wall13;
    public MeshRenderer Wall14;
    public MeshRenderer Wall15;




    /// <summary>
    /// One index is rolled for each of the fifteen walls.
    /// </summary>
    void Start()
    {
        // Rounding a roll in 0..25 gives 0 to 25 inclusive; for example 24.7 becomes 25, the last
        // index, and 0.3 becomes 0.
        id = Mathf.RoundToInt(Random.Range(0f, 25f));
        id2 = Mathf.RoundToInt(Random.Range(0f, 25f));
        id3 = Mathf.RoundToInt(Random.Range(0f, 25f));
        id4 = Mathf.RoundToInt(Random.Range(0f, 25f));
        id5 = Mathf.RoundToInt(Random.Range(0f, 25f));
        id6 = Mathf.RoundToInt(Random.Range(0f, 25f));
        id7 = Mathf.RoundToInt(Random.Range(0f, 25f));
        id8 = Mathf.RoundToInt(Random.Range(0f, 25f));
        id9 = Mathf.RoundToInt(Random.Range(0f, 25f));
        id10 = Mathf.RoundToInt(Random.Range(0f, 25f));
        id11 = Mathf.RoundToInt(Random.Range(0f, 25f));
        id12 = Mathf.RoundToInt(Random.Range(0f, 25f));
        id13 = Mathf.RoundToInt(Random.Range(0f, 25f));
        id14 = Mathf.RoundToInt(Random.Range(0f, 25f));
        id15 = Mathf.RoundToInt(Random.Range(0f, 25f));

}

/// <summary>
/// Reassigns the same materials every frame; the outcome matches doing it once after Start, because
/// the ids are fixed.
/// </summary>
void Update()
    {

        Wall.material = Chalkboard[id];
        Wall2.material = Chalkboard[id2];
        Wall3.material = Chalkboard[id3];
        Wall4.material = Chalkboard[id4];
        Wall5.material = Chalkboard[id5];
        Wall6.material = Chalkboard[id6];
        Wall7.material = Chalkboard[id7];
        Wall8.material = Chalkboard[id8];
        Wall9.material = Chalkboard[id9];
        Wall10.material = Chalkboard[id10];
        Wall11.material = Chalkboard[id11];
        Wall12.material = Chalkboard[id12];
        Wall13.material = Chalkboard[id13];
        Wall14.material = Chalkboard[id14];
        Wall15.material = Chalkboard[id15];

    }
}
