/*
 * Shows a structure's description in a shared Text when the button carrying this script is
 * clicked. Start hooks TextChange to the Button on the same GameObject. TextChange matches this
 * GameObject's exact name against the listed structures and writes that title and description; for
 * an unlisted name the text stays as it was.
 */
using UnityEngine;
using UnityEngine.UI;

public class StructureDescText : MonoBehaviour
{
    private Button button;
    /// <summary>
    /// Several buttons can share this Text; each click replaces what the last one wrote.
    /// </summary>
    public Text StructuresText;

    void Start()
    {
        button = GetComponent<Button>();
        // Registered once; the name is read when the button is clicked, not here.
        button.onClick.AddListener(TextChange);
    }

    void TextChange()
    {
        //Object Mess
        if(name == "PayPhone")
        {
            StructuresText.text = "Pay Phone:\nMakes the noise to distract Baldi upon inserting a Quarter.";
        }
        if (name == "TapePlayer")
        {
            StructuresText.text = "Tape Player:\nActivates the noise with Baldi's Least Favorite Tape and prevents Baldi from hearing. Can only be found in the Principal's office.";
        }
        if(name == "MapTablet")
        {
            // The comparison is case-sensitive: 'MapTablet' and 'Maptablet' are different names,
            // so the button's name must match letter for letter.
            StructuresText.text = "Map Tablet:\nPress 'M' on your keyboard to view the map tablet. This allows you to see the entire layout of the school. The game will pause while you're viewing the map tablet.";
        }
        if(name == "Minimap")
        {
            StructuresText.text = "Minimap:\nHold 'Tab' on your keyboard and it'll bring up the minimap which allows you to navigate your surroundings when you're walking around the place.";
        }
        if (name == "WaterFountain")
        {
            StructuresText.text = "Water Fountain:\nRefills your stamina when clicked on.";
        }
        if (name == "VendingMachine")
        {
            StructuresText.text = "Vending Machine:\nGrants you with items after purchasing with a Quarter. There are many types of Vending machines and it grants you a different things.";
        }

        //Structure Mess
        if (name == "Door")
        {
            StructuresText.text = "Door:\nComing in several types, you can open it by left-click on it. The doors connect to rooms but opening them will make a sound to attract Baldi.";
        }
        if (name == "LockdownDoor")
        {
            StructuresText.text = "Lockdown Door:\nBlock some halls off during the Lockdown event, preventing you and other characters from getting through.";
        }
        // Blue and green laser doors are separate names with separate texts, so swapping the two
        // button names swaps the texts shown.
        if (name == "BlueLaserDoor")
        {
            StructuresText.text = "Blue Laser Door:\nSome of them turns on during the Laser door event and the laser will prevent you and other characters from getting through.";
        }
        if (name == "GreenLaserDoor")
        {
            StructuresText.text = "Green Laser Door:\nWill turns off by itself when the Laser door event started. You can also turn it on/off with the buttons but this won't work during the Laser door event.";
        }
        if (name == "SwingingDoor")
        {
            StructuresText.text = "Swinging Door:\nCan be opened by simply touching it. However, it also make noises when you open it which attracts Baldi.";
        }
        if (name == "BearTrap")
        {
            StructuresText.text = "Bear Trap:\nMostly dropped from Plandy. It'll stop you from moving for a short while when you step on it and only you can step on it.";
        }
        if (name == "ConveyorBelt")
        {
            StructuresText.text = "Conveyor Belt:\nSlows you down or speeds you up depending on which direction you're walking in. You can switch it's direction with the buttons.";
        }
        if (name == "RotoHall")
        {
            StructuresText.text = "Roto Hall:\nRotates to face a different direction by pressing the button.";
        }
        // A GameObject named 'Button' takes this branch; the name has nothing to do with the
        // Button component fetched in Start.
        if (name == "Button")
        {
            StructuresText.text = "Button:\nActivates or changes other nearby structures.";
        }
        if (name == "Lockers")
        {
            StructuresText.text = "Lockers:\nGreen one can be used for finding possible items while red one is used as mere decorations.";
        }
        if (name == "CoinGate")
        {
            StructuresText.text = "Coin Gate:\nRequires you to insert the Quarter in order to unlock it.";
        }
        // 'E4404' here is a structure entry, separate from the 'ERemote' entry in the items
        // descriptions.
        if (name == "E4404")
        {
            StructuresText.text = "E4404:\nHe can lure Baldi to him but he needs an Apple and a Baldi's Least Favorite tape from you before he can do that.";
        }
        // Last check; if none matched, StructuresText keeps its earlier contents.
        if (name == "CircuitBreaker")
        {
            StructuresText.text = "Circuit Breaker:\n Click on it and it'll turn the power back on instantly when the Power outage event happens. It can only be found in the Janitor closet.";
        }
    }
}
