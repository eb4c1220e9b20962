/*
 * Sets the shared EventText label to an event's heading and description when the button on this
 * GameObject is clicked. Start hooks TextChange onto the Button on the same object. TextChange
 * then picks the text by exact comparison of the object's name against a chain of event names; a
 * name with no branch leaves the label unchanged. This script only displays text and does not
 * start or affect the events themselves.
 */
using UnityEngine;
using UnityEngine.UI;

public class EventDescText : MonoBehaviour
{
    /// <summary>
    /// Taken from this GameObject in Start; the object must carry a Button, or the AddListener call
    /// throws.
    /// </summary>
    Button button;
    /// <summary>
    /// Assigned in the Inspector; each branch replaces its entire text, with a newline separating
    /// the heading from the body.
    /// </summary>
    public Text EventText;

    // Start is called before the first frame update
    void Start()
    {
        button = GetComponent<Button>();
        button.onClick.AddListener(TextChange);
    }

    /// <summary>
    /// Matching is on the object name, so the buttons' names must equal these strings character for
    /// character, including case.
    /// </summary>
    void TextChange()
    {
        if (name == "FogEvent")
        {
            EventText.text = "Fog Event:\nBaldi's fog machine sometimes got malfunctioned, causing the fog to appear. When this happens, your view distance will become shorter. This also affect one of the character as well while the others aren't affected by it.";
        }
        else if (name == "PrincipalDayoffEvent")
        {
            // The condition name and the displayed heading need not match word for word; only the
            // condition is used for selection.
            EventText.text = "Principal Day Off Event:\nPrincipal sometimes decided to take a short day off after his hard work. While he's taking a day off, you can do whatever you want. The Bully can also do whatever he wants too.";
        }
        else if (name == "DoorLockEvent")
        {
            EventText.text = "Door Lock Event:\nSometimes there's an emergency going on and they need to lock some of the swinging door which means some swinging doors will become locked for a while.";
        }
        else if (name == "PowerOutageEvent")
        {
            EventText.text = "Power Outage Event:\nWhen there's a power outage going on in the school, everyone must grab a flashlight so they can see each other in the dark. However, some characters might not have a flashlight. You can either wait for the power to turn back on by itself or find the circuit breaker to turn the power back on instantly.";
        }
        else if (name == "BaldiBorkenRulerEvent")
        {
            EventText.text = "Baldi Borken Ruler Event:\nSometimes Baldi might accidently break his ruler but that won't stop him from chasing after you. Instead you can't hear when he's moving around the place which makes it harder to know his location.";
        }
        else if (name == "BonusTimeEvent")
        {
            // The descriptions are fixed strings, not derived from the event scripts' timers or
            // flags, so changes to event behaviour must be copied here by hand.
            EventText.text = "Bonus Time Event:\nBonus time! When this event happens, the Quarter will spawn in every single room especially classrooms, Faculty rooms and Principal's Office. Make sure to grab as many as you can before it disappear.";
        }
        else if (name == "LaserDoorEvent")
        {
            EventText.text = "Laser Door Event:\nSometimes we decided to test the security system which is this laser door. When the security system testing starts, some of the Blue laser door will turn on while the green laser door will turn off if it's on.";
        }
        else if (name == "FloodEvent")
        {
            EventText.text = "Flood Event:\nSometimes there's a leak going on in the school which caused the entire school to flood. The flood current is strong enough to slow everyone down but not strong enough to open the door or causing a whirlpool.";
        }
        else if (name == "VendingMachineChangeEvent")
        {
            // The example is part of the literal; nothing here reads actual vending machine state.
            EventText.text = "Vending Machine Change Event:\nWe're not sure who keeps swapping the vending machines from one to another. When it swaps, the vending machines becomes a different one. For example: BSODA machine becomes Zesty machine.";
        }
        else if (name == "PartyEvent")
        {
            EventText.text = "Party Event:\nSometimes there's a party going on in the Principal's office and of course no one wants to miss the party. There's a prize waiting for you in there as well.";
        }
        else if (name == "CallingMariiEvent")
        {
            EventText.text = "Calling Marii Event:\nBaldi will sometimes call Marii to come and help him in his chase. Make sure you don't get caught by her. Unlike Baldi, she moves a bit shorter than Baldi and the disorienting sound won't affect her.";
        }
        else if (name == "LockdownEvent")
        {
            EventText.text = "Lockdown Event:\nDuring the Test Procedure, we'll test out this Lockdown door which we use it to prevent the students from escaping. During the test, all the Lockdown doors will start closing down but they won't close at the exact same time and it'll keep open and close until the test ends.";
        }
        else if (name == "HideAndSeekEvent")
        {
            EventText.text = "Hide And Seek Event:\nFancy Graphics likes to play Hide and Seek with you. If you find her in time during this event, she'll give you a prize but make sure your inventory isn't full by the way or you won't get a prize from her. She likes to hide in one of the rooms.";
        }
        else if (name == "OutOfOrderEvent")
        {
            // Last branch; adding an event means adding an else-if here and naming its button to
            // match.
            EventText.text = "Out Of Order Event:\nSometimes we might come across some problems with the vending machines and whenever that happens, the vending machines will become out of order and they'll become unusable until it's fixed.";
        }

    }
}
