/*
 * Shows a description in the shared BookText label while a book is hovered and a default prompt
 * otherwise. OnHover and OnHoverAway are public and nothing in this file calls them, so they must
 * be wired up from outside. The book is identified by its GameObject name alone.
 */
using UnityEngine;
using UnityEngine.UI;

public class BookTextScript : MonoBehaviour
{
    public Text BookText;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    /// <summary>
    /// Names are compared exactly and case-sensitively; a name that matches no branch leaves the
    /// label's previous text in place.
    /// </summary>
    public void OnHover()
    {
        if (name == "CharacterBook")
        {
            BookText.text = "Characters book: Read about characters behavior in the school.";
        }
        else if (name == "EventsBook")
        {
            BookText.text = "Events book: Read about events that happened every once and a while in the school.";
        }
        else if (name == "ItemsBook")
        {
            BookText.text = "Items book: Read about items that can be found around the school so you can know what it does.";
        }
        else if (name == "RoomsBook")
        {
            BookText.text = "Rooms book: Read about each rooms or areas in the school. They might have something special.";
        }
        else if (name == "StructureBook")
        {
            BookText.text = "Structures book: Read about stuff that can be found around the school such as Doors, Conveyor belt, etc.";
        }
    }

    /// <summary>
    /// Restores the prompt no matter which book was hovered, so every book can share this one
    /// handler.
    /// </summary>
    public void OnHoverAway()
    {
        BookText.text = "Hover the mouse on the book to see information about it. Click on the book to read it.";
    }
}
