/*
 * On start, activates one of thirty item objects chosen at random; rounding a 0–29 roll gives
 * indexes 0 to 29.
 */
using UnityEngine;

public class RandomItemsSpawnScript : MonoBehaviour
{
    public GameObject[] Items = new GameObject[30];
    public int id;

    void Start()
    {
        id = Mathf.RoundToInt(Random.Range(0f, 29f));
        ItemSpawn();
    }

    void ItemSpawn()
    {
        Items[id].SetActive(true);    
    }
}
