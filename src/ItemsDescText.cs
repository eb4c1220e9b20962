/*
 * Fills a shared description panel with one item's text when the button this script sits on is
 * clicked. Start finds the Button on the same GameObject and registers TextChange as its click
 * listener, so clicks only reach the handler after Start has run. TextChange compares the
 * GameObject's name against a fixed set of item names and writes the matching title and
 * description into ItemsText.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemsDescText : MonoBehaviour
{
    /// <summary>
    /// Found in Start rather than assigned in the Inspector, so the Button must be on the same
    /// GameObject as this script; without one, GetComponent returns null and AddListener throws.
    /// </summary>
    private Button button;
    /// <summary>
    /// Shared display Text: several item buttons can point at the same one, and each click
    /// overwrites whatever the previous button wrote.
    /// </summary>
    public Text ItemsText;

    void Start()
    {
        button = GetComponent<Button>();
        // The listener is added once per Start, and the handler reads this object's name at click
        // time, so renaming the GameObject at runtime changes which description appears.
        button.onClick.AddListener(TextChange);
    }

    /// <summary>
    /// Each check is an independent if rather than else-if, but the names are distinct, so at most
    /// one branch matches. A name that matches none, such as 'ZestyBar (1)', leaves ItemsText
    /// unchanged.
    /// </summary>
    void TextChange()
    {
        // The comparison is exact and case-sensitive, so 'zestybar' or a name with a trailing
        // space would not match.
        if(name == "ZestyBar")
        {
            // The '\n' puts the item title on its own line above the description body; every entry
            // here follows this title, colon, newline, body layout.
            ItemsText.text = "Energy Flavored Zesty Bar:\nEat one of these and get a boost of energy! Fills up your stamina more than you can just by taking a rest!";
        }

        if(name == "DoorLock")
        {
            ItemsText.text = "Swinging Door Lock:\nPlace this on any swinging door to lock it for a few seconds, preventing anyone from coming through.";
        }

        if(name == "Key")
        {
            ItemsText.text = "Principal's Keys:\nBreak all the rules you want with the Principal's Keys! Use them to open any locked door especially the one that locked by Principal of the Thing!";
        }

        // Names are compared with ==, which is string equality on content, so this branch works
        // for any object whose name is set to exactly this text.
        if (name == "BSODA")
        {
            ItemsText.text = "BSODA:\nOpen a can of fizzed up BSODA and spray away anyone who's trying to get in your way! Ingredients: Blue, high fructose corn syrup, electricity, and 2% or less of: Water, blue 2.";
        }

        if (name == "Quarter")
        {
            ItemsText.text = "Quarter:\nA shiny quarter! Useful for anything that requires a shiny quarter!";
        }

        // The order of the branches does not affect the result, so a new item can be added
        // anywhere as another if with its own exact name.
        if(name == "Tape")
        {
            ItemsText.text = "Baldi's Least Favorite Tape:\nThis tape was carefully designed by a student to effectively make Baldi deaf as long as it plays. If you can hear the tone, you can make all the noise you want, worry free! Just don't let Baldi sees you.";
        }

        if(name == "AlarmClock")
        {
            ItemsText.text = "Alarm Clock:\nSet this clock up and when it goes off, Baldi will want to check it out! Unless he sees you of course, he's not *that* stupid.";
        }

        if(name == "WDNoSquee")
        {
            ItemsText.text = "WD-NoSquee:\nTired of noises giving your location away? WD-NoSquee can solve your problems! Spray it on a single door to make it silent. Baldi can't hear silence!";
        }

        if (name == "SafetyScissors")
        {
            ItemsText.text = "Safety Scissors:\nSlice through anything with these high-end safety Scissors! Actually, these are the dullest scissors ever made and can only cut through jumpropes, and cheap wires.";
        }

        if (name == "ColyderpDoll")
        {
            ItemsText.text = "Colyderp Doll:\nThis doll is alive and it always get more scared when you're holding it and standing near the main teacher. This doll can also feel the main teacher thorugh wall as well.";
        }

        if (name == "Boots")
        {
            ItemsText.text = "Big Ol' Boots:\nThese big ol' boots will help you keep your feet on the ground! Prevents you from getting pushed by characters and obstacles found around the school.";
        }

        if (name == "Teleporter")
        {
            ItemsText.text = "Dangerous Teleporter:\nUse this and there's no telling where you'll end up! It could take you to safety or certain doom! Now that's what I call fun!";
        }

        if (name == "Apple")
        {
            ItemsText.text = "An Apple for Baldi:\nGive this to Baldi and he won't be able to resist taking a quick break to scarf it down!";
        }

        if(name == "Camera")
        {
            ItemsText.text = "Camera Flash:\nRelease a bright flash that can stun the characters that weak against the bright flash.";
        }

        if(name == "GPS")
        {
            ItemsText.text = "GPS:\nUse it and all the characters location will be shown on the minimap but only for a short while because it has limited battery.";
        }

        if(name == "Muffin")
        {
            ItemsText.text = "Muffin:\nEat this and you'll get half of your stamina back. It's unlike Zesty Bar because there's only a few chocolate chips in there.";
        }

        if(name == "AudioPlayer")
        {
            ItemsText.text = "Disorienting Audio Player:\nThis audio player has a disorienting sound being recorded by the student to make a good use against the main teacher so that way they can play this sound against the main teacher from anywhere they want.";
        }

        // Separate from the 'Teleporter' branch: equality is checked on the whole name, so
        // 'ThrowableTeleporter' does not also match 'Teleporter'.
        if(name == "ThrowableTeleporter")
        {
            ItemsText.text = "Throwable Teleporter:\nThrow this and when it touches the wall or any obstacles, it'll teleport you straight into that location. Can be able to get you out of tricky situation. You can also throw it through the characters as well.";
        }

        if(name == "ChalkEraser")
        {
            ItemsText.text = "Chalk Eraser:\nMost people say that this chalk eraser does nothing but one student said it does something. It can be used to defend against Chalkface when it starts floating towards you. That way Chalkface won't cause a mischief on you.";
        }

        if(name == "Whistle")
        {
            ItemsText.text = "Principal Whistle:\nNeed instant justice? Blow this whistle and Principal of the Thing will come to your aid as quickly as he can!";
        }

        if(name == "Nametag")
        {
            ItemsText.text = "Faculty Nametag:\nExperience what's it's like to work in Baldi's Super Schoolhouse! When you have this on, no one will bother you! Well, except for Baldi and some of the characters, they don't care and know a fake nametag when they see one.";
        }

        if(name == "Lockpick")
        {
            ItemsText.text = "Lockpick:\nUnlocks any small lock with this lockpick. It's 100% work mostly with the green lockers.";
        }

        if(name == "GoldenCoin")
        {
            ItemsText.text = "Golden Coin:\nA special coin. Can only be spend on the vending machines and when you spent on it, you earn a double instead of single but leave at least 1 inventory slot empty for it to work.";
        }

        if(name == "IceMelter")
        {
            ItemsText.text = "Ice Melter:\nPour this on your feet and it'll melt the ice from your feet and all you have left after that is a safe, dry feet!";
        }

        if(name == "MathBook")
        {
            ItemsText.text = "Math Book:\nPlace this on the floor while left it open. When Baldi steps on it, he'll stop to read it because he wants to learn more about math.";
        }

        if(name == "WaterBucket")
        {
            ItemsText.text = "Water Bucket:\nThey said that tall robot weakness is water. Pour it on Dave Microbot and it'll paralyze him for a while.";
        }

        if(name == "Honeycomb")
        {
            ItemsText.text = "Honeycomb:\nGive this to Honeybun to get a free BSODA from him.";
        }

        if(name == "GrabGun")
        {
            ItemsText.text = "Grab Gun:\nShoot out the hand that can grab any item it reaches and teleport it into your pocket with the portal on it's hand. Keep in mind it can only grab one item and can't travel through wall and you can't use it to grab the notebook because it's too big to fit into the portal.";
        }

        // The button name here is 'ERemote' while the displayed title differs; the check goes by
        // the GameObject name, not by the title text.
        if(name == "ERemote")
        {
            ItemsText.text = "E4404 Remote:\nWith this remote you can activate E4404 at anytime or anywhere you want so you don't need to find and give a stuff to him in order to make him activate and help you.";
        }

        // Last branch; after it the method returns with ItemsText holding the matched entry, or
        // its earlier text if no name matched.
        if(name == "Airhorn")
        {
            ItemsText.text = "Airhorn:\nThis airhorn can blast a very loud sound and can deaf the main teacher for 60 seconds. However, even if he's deaf, he can still remember what he was doing.";
        }
    }
}
