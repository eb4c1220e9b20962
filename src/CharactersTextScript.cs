/*
 * Fills the shared CharacterText label with a character's heading and description when the button
 * on this object is clicked. Start registers TextChange as the click listener, and TextChange
 * picks the text by comparing this GameObject's name against a fixed chain of names. One copy of
 * the script can therefore serve every character button, as long as each button object is named to
 * match a branch. When several buttons point at the same label, the last one clicked decides its
 * text.
 */
using UnityEngine;
using UnityEngine.UI;

public class CharactersTextScript : MonoBehaviour
{
    /// <summary>
    /// Filled in Start from the Button on this same GameObject; without one, GetComponent returns
    /// null and the AddListener call throws.
    /// </summary>
    Button button;
    /// <summary>
    /// Assigned in the Inspector and shared by all character buttons; every branch overwrites the
    /// whole text rather than appending.
    /// </summary>
    public Text CharacterText;

    // Start is called before the first frame update
    void Start()
    {
        // Fetched in Start because a component reference can only be looked up once the object
        // exists in the scene.
        button = GetComponent<Button>();
        // The listener is added once here and not removed anywhere in this class, so it stays
        // attached for the life of the Button.
        button.onClick.AddListener(TextChange);
    }

    /// <summary>
    /// Matching uses whole-name equality, so "Baldi" does not also catch "TwoHeadedBaldi" or
    /// "ShadowBaldi"; each needs its own branch. If no branch matches, the label keeps its previous
    /// text. Everything before the newline in each string is the heading shown above the
    /// description.
    /// </summary>
    void TextChange()
    {
        // Compared against the GameObject's name, not the Button's visible label text.
        if (name == "Baldi")
        {
            // The heading inside the string is free text and need not equal the object name; only
            // the name in the condition decides the match.
            CharacterText.text = "Baldi:\nThe main teacher of the school and he's also the main threats. Make sure you don't get caught by him when he starts coming after you. The more notebooks you collect, the faster he gets. He can also hear every sound you make so beware. He moves everytime he slaps the ruler on his hand.";
        }
        else if (name == "Playtime")
        {
            CharacterText.text = "Playtime:\nThis girl always looking for a playmate especially you. Whenever she caughts you, she'll make you do jumprope. Make sure you do it so she can let you go. Due to her poor eyesight, she can only sees you in a close distance and she's also very easy to lose sight of you when you go around the corner.";
        }
        else if (name == "Principal")
        {
            // Here the heading differs from the object name, so renaming the GameObject means
            // editing this condition, not the heading.
            CharacterText.text = "Principal of the Thing:\nHe was hired to always make sure that every students in his line of sight follow the school rules. If he spots someone breaking the school rules, he'll always make sure to give them a detention.";
        }
        else if (name == "GottaSweep")
        {
            CharacterText.text = "Gotta Sweep:\nThis broom always stay in his closet. If it's his time for sweeping, he'll come out of the closet and start sweeping around the place and sweeps anything along with him including you and some of the characters.";
        }
        else if (name == "Bully")
        {
            // The strings are plain literals with no lookup table, so wording changes are made
            // directly in these branches.
            CharacterText.text = "It's a Bully:\nWe know that every school needs a good Bully so that's why he's here. He always be in the hallway and stole students stuff when they run into him. Of course Principal doesn't like that so he can get detention from that. If the students have nothing, then he won't let them pass.";
        }
        else if (name == "ArtsAndCrafters")
        {
            CharacterText.text = "Arts And Crafters:\nThis sock puppet always shy and tries to avoid students eye contact. However, he can gets jealous on the students that got more notebooks than him and if they make eye contact on him while he's jealous at them, he'll be very angry and dash towards them, teleporting them and also Baldi to somewhere in the school.";
        }
        else if (name == "FirstPrize")
        {
            CharacterText.text = "First Prize:\nThis robot won the 1st prize at science fair. It loves hugging people mostly. If it sees anyone especially you, it'll make sure to give you a hug by rushing towards you and push you along with it. Sadly it turns super slowly.";
        }
        else if (name == "TwoHeadedBaldi")
        {
            // Branch order does not matter for exact matches, since two different names can never
            // both equal this object's name.
            CharacterText.text = "Two Headed Baldi:\nHe's a cloned version of Baldi himself but he's got 2 heads by accident. However, his 2 heads make him a lot smarter so he got a job as a superintendent. He'll always make sure that the main teacher knows where the students are";
        }
        else if (name == "Gifttany")
        {
            CharacterText.text = "Gifttany:\nShe works at the Gifttany's gift delivery service and her job is to deliver the gift to the students. However sometimes she didn't realize that her gift box is empty.";
        }
        else if (name == "SlenderBaldi")
        {
            CharacterText.text = "Slender Baldi:\nAnother cloned character of Baldi but he got mixed up with Slenderman so he called himself 'Slender Baldi'. Most of the students found out that he always follow the students whenever they're not watching it and everytime when they collect the notebooks, he gets faster.";
        }
        else if (name == "Laura")
        {
            // Each description is one long string; the Text component's own wrapping and overflow
            // settings decide how it fits on screen.
            CharacterText.text = "Laura:\nShe's from Viktor School and she was hired to take Wilson job since Wilson isn't avaliable for the job. She'll always make sure that none of the students are holding the prohibited items. If she sees one, she'll come and take all the prohibited items away from the students.";
        }
        else if (name == "Chalkface")
        {
            CharacterText.text = "Chalkface:\nThis chalkface was drawn by the kids and for some reason, it comes to life. Some students discovered it appearing on the blank chalkboard when they entered the classrooms. It also appears in a different shapes everytime and the longer they stay, the more it appears. When it's fully appear, it floats towards the students and caused random mischief like alerting main teacher or stealing something from the students.";
        }
        else if (name == "Plandy")
        {
            CharacterText.text = "Plandy:\nThis students is known to be a teacher in Plandy's arthouse but now he's no longer a teacher in this school. Sometimes he walks around and lay beartraps on the floor randomly. Of course some students stepped on it and got injured.";
        }
        else if (name == "CloudyCopter")
        {
            CharacterText.text = "Cloudy Copter:\nThis thing likes to be a cloud and doing cloudy things. Mostly is blowing winds. Sometimes it appears in one the hallways and start blowing strong winds down that hallway.";
        }
        else if (name == "Cirno")
        {
            CharacterText.text = "Cirno:\nThis ice fairy is from Gensokyo which is in Japan so she speaks Japanese mostly. All she wants to do is showing the ice magic tricks infront of the students but she isn't that skilled yet so she always messed up and accidently release her power all around her, freezing anyone around her as well.";
        }
        else if (name == "ShadowBaldi")
        {
            CharacterText.text = "Shadow Baldi:\nAnother cloned version of Baldi but this one is a shadow version. Most of the students said that they slowly got a blackout from him everytime they made an eye contact on him so it's the best to avoid eye contact against him.";
        }
        else if (name == "FrannieTheFairy")
        {
            CharacterText.text = "Frannie The Fairy:\nThis fairy always grant wishes to the students with her magic wand. However, her magic wand needs to be charge after each wish that student make and she can't be in this school for too long because she needs to go home after a while.";
        }
        else if (name == "MathChild")
        {
            CharacterText.text = "Math Child:\nThis kid always make sure to test the students intelligence with some advance math problems in his YCTP. Most of the students did enjoy doing maths with him. However, if they get a problem wrong, the main teacher is probably not gonna like that.";
        }

        else if (name == "DaveMicrobot")
        {
            // The blank line above is only spacing; this branch is still part of the same else-if
            // chain.
            CharacterText.text = "Dave Microbot:\nThis is the newest robot that Baldi made by himself. Normally it was used to take away all prohibited stuff from the students but due to some malfunction, he takes all of the stuff away from the students no matter if it's prohibited or not. However, this robot is a bit shy so it only moves when no one's looking and trust me, he moves very fast.";
        }
        else if (name == "TheTest")
        {
            CharacterText.text = "The Test:\nWe have no idea where this thing comes from. Most of the students tried to do some experiment on this thing and they found out that this thing likes to attack the students it sees by making them blind if they aren't looking at it and for some reason, whenever it sees the students after his head fully floats up, everyone in this school just stop moving. It's like they're frozen.";
        }
        else if (name == "Honeybun")
        {
            CharacterText.text = "Honeybun:\nThis bee used to have the owner but seems ike he got lost from the owner so they brought him in here and he got a job as a BSODA seller. However, he won't exchange it with Quarter, he exchanges it with Honeycomb so they must have a honeycomb in order to buy a BSODA from him. Because he sold most of them to the students already so he only had 1 left.";
        }
        else if (name == "Beepster")
        {
            CharacterText.text = "Beepster:\nThis giant clock is somewhere in the school and it was aiming to attack the students if they're not keep his beeping sound normal. To do that, they had to go press the button on the wall in the room he's in to reset his beeping sound back to normal. Took too long to do so will make him angry and start chasing after the students. There's nothing you can do if that happens.";
        }
        else if (name == "Ethan")
        {
            // Last branch of the chain; a new character needs a new else-if here and a button
            // object named exactly like its condition.
            CharacterText.text = "Ethan:\nHe was hired by the Principal to make sure that no one is looking at other peoples lockers especially the green lockers. If he sees someone lockpicking it especially on the one that he's guarding or the one that is near him, he'll make sure to call out the Principal to come and get you.";
        }
    }
}
