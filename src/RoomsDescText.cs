/*
 * Writes a room's description into a shared Text when the button carrying this script is clicked.
 * The GameObject's exact name picks one of six entries, and any other name leaves the text
 * untouched.
 */
using UnityEngine;
using UnityEngine.UI;

public class RoomsDescText : MonoBehaviour
{
    private Button button;
    public Text RoomsText;

    /// <summary>
    /// The Button must be on this same GameObject; Start registers TextChange once as its click
    /// handler.
    /// </summary>
    void Start()
    {
        button = GetComponent<Button>();
        button.onClick.AddListener(TextChange);
    }

    void TextChange()
    {
        // Independent ifs on distinct names, so at most one matches; each entry puts the room
        // title, a colon and a newline ahead of the body.
        if (name == "Classroom")
        {
            RoomsText.text = "Classroom:\nThe room that students use to learn. Notebooks is all you can find in this room. Oh, you might also find some items in there too if there is however.";
        }

        if (name == "FacultyRoom")
        {
            RoomsText.text = "Faculty Room:\nThis rooms is only for teachers and staff members. You can find some items mostly in this room but beware of the Principal if you dare to enter this room.";
        }
        if (name == "JanitorCloset")
        {
            RoomsText.text = "Janitor Closet:\nA small room especially for Gotta Sweep to stay.";
        }
        if (name == "PrincipalOffice")
        {
            RoomsText.text = "Principal Office:\nThe room for Principal. He always start in this room and whenever you got detention, you'll always get brought to here.";
        }
        if (name == "Cafeteria")
        {
            RoomsText.text = "Cafeteria:\nThe big room and is also the room where you can find the vending machines mostly in this room.";
        }
        // 'Outside' is the last entry; a new room needs only one more if with its exact GameObject
        // name.
        if (name == "Outside")
        {
            RoomsText.text = "Outside:\nGo outside. Get some fresh air. This fresh air will make you feel fresh and forget about being tired. Your stamina won't drain when you're outside and your stamina will recover faster as well. You can also run and drink outside as well. Principal won't care if you do that outside.";
        }
    }
}
