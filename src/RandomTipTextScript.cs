/*
 * Picks one random loading tip when the object starts and writes its sentence into a UI Text.
 * Start stores a whole number from 1 to 71 in TipChooser, and Update compares that number against
 * each value in turn every frame, assigning the matching string to LoadingText.
 * RandomLoadingImageScript reads the same public TipChooser to switch on a matching picture, so
 * the two scripts stay in step only while both use the same numbering. Nothing in this file
 * changes the value after Start, so the tip stays fixed once chosen.
 */
using UnityEngine;
using UnityEngine.UI;

public class RandomTipTextScript : MonoBehaviour
{
	/// <summary>
	/// UI Text that receives the tip. It must be assigned in the Inspector, since Update writes to
	/// it every frame.
	/// </summary>
	public Text LoadingText;
	/// <summary>
	/// Index of the chosen tip, shared with RandomLoadingImageScript. It is stored as a float but
	/// only receives whole numbers here, so the exact == tests in both scripts can match. It reads
	/// 0 until Start runs, and 0 matches no tip.
	/// </summary>
	public float TipChooser;

	// Start is called before the first frame update
	void Start ()
	{
		// The integer overload of Random.Range excludes its upper bound, so this yields 1 to 71
		// with equal chance, one value per tip below; a draw of 71 selects the last tip. The int
		// result converts to float exactly. Float arguments would select the float overload, whose
		// fractional results would almost never equal a branch value.
		TipChooser = Random.Range (1, 72);
	}

	// Update is called once per frame
	void Update ()
	{
		// Reassigns the same string every frame, so the text stays constant. A TipChooser outside
		// 1 to 71 leaves whatever text the component already had. The chain stops at the first
		// equal value, so each number maps to exactly one string.
		if (TipChooser == 1f) {
			LoadingText.text = "Tip: The game will only starts when you goes far enough from Baldi.";
		} else if (TipChooser == 2f) {
			LoadingText.text = "Tip: Your stamina will goes up twice much faster when you're outside.";
		} else if (TipChooser == 3f) {
			LoadingText.text = "Tip: Colyderp's doll can warn you if Baldi is nearby you or not.";
		} else if (TipChooser == 4f) {
			LoadingText.text = "Tip: The principal won't care if you run or drink outside. However he still care about the other rules even you're outside.";
		} else if (TipChooser == 5f) {
			// Tip 5 shares its image, LoadingScreen5, with tips 40 and 41, which mention the same
			// item.
			LoadingText.text = "Tip: Big Ol' Boots can prevent you from getting pushed by anything. Only lasts for a short while.";
		} else if (TipChooser == 6f) {
			LoadingText.text = "Tip: Baldi will spawn in the position that he's currently at.";
		} else if (TipChooser == 7f) {
			LoadingText.text = "Tip: You can open the yellow doors at any time, even with no notebooks.";
		} else if (TipChooser == 8f) {
			LoadingText.text = "Tip: Items will not start appearing until the game starts.";
		} else if (TipChooser == 9f) {
			LoadingText.text = "Tip: The Deposit Machine is useful in getting helpful items from useless items.";
		} else if (TipChooser == 10f) {
			LoadingText.text = "Tip: The WD-NoSquee is only good for 4 silent door opens.";
		} else if (TipChooser == 11f) {
			LoadingText.text = "Tip: Notice! The deposit machine only works for certain items!";
		} else if (TipChooser == 12f) {
			LoadingText.text = "Tip: For the Alarm Clock to trick Baldi, make sure to stay as far from Baldi as possible!";
		} else if (TipChooser == 13f) {
			LoadingText.text = "Tip: If the school bell rings, try to avoid getting trapped by Laser Doors!";
		} else if (TipChooser == 14f) {
			LoadingText.text = "Tip: Try save the apple until the finale mode. It can be useful at that time.";
		} else if (TipChooser == 15f) {
			LoadingText.text = "Tip: Gifttany can give you a free items when you run into her but not always.";
		} else if (TipChooser == 16f) {
			LoadingText.text = "Tip: Before the game starts, head to the pricipal's office to see how many characters are active in that round if you can.";
		} else if (TipChooser == 17f) {
			// Tip 17 has its own image, LoadingScreen17, while the three tips that follow all show
			// LoadingScreen18.
			LoadingText.text = "Tip: The camera flash can stun Slender Baldi for a while but make sure you use it properly or it might not work.";
		} else if (TipChooser == 18f) {
			LoadingText.text = "Tip: Slender Baldi only moves when you look away. Keep an eye on him all the time. He cannot attack you while he's stunned however.";
		} else if (TipChooser == 19f) {
			LoadingText.text = "Tip: If you hear a temporary static sound, that means Slender Baldi has teleported to a random location.";
		} else if (TipChooser == 20f) {
			LoadingText.text = "Tip: If you start hearing a static sound, that means Slender Baldi is nearby. Watch out.";
		} else if (TipChooser == 21f) {
			// Tip 21 shows LoadingScreen19; tips 22 to 24 below show LoadingScreen20, which tip 49
			// also reuses.
			LoadingText.text = "Tip: The GPS can show all the characters location on a map for a limited amount of time.";
		} else if (TipChooser == 22f) {
			LoadingText.text = "Tip: Keep in mind. You can't see the characters in the minimap unless you use the GPS item.";
		} else if (TipChooser == 23f) {
			LoadingText.text = "Tip: Remember, you can open the minimap by holding the 'Tab' button.";
		} else if (TipChooser == 24f) {
			LoadingText.text = "Tip: Don't stay focused on the minimap too much. Watch your surroundings as well.";
		} else if (TipChooser == 25f) {
			// Tips 25 to 27 form one group that all show LoadingScreen21.
			LoadingText.text = "Tip: The head icon can tells you that this characters hear something.";
		} else if (TipChooser == 26f) {
			LoadingText.text = "Tip: If the head icon makes a notice face, that means they knows where the noises come from and they will go there to check it out.";
		} else if (TipChooser == 27f) {
			LoadingText.text = "Tip: If the head icon makes a confused face, that means they're not sure where the sound came from and they will ignore it.";
		} else if (TipChooser == 28f) {
			LoadingText.text = "Tip: You can keep clicking on the door while it's open but keep in mind that the slient opens still goes down.";
		} else if (TipChooser == 29f) {
			LoadingText.text = "Tip: Laura doesn't like to see you holding a prohibited items. Keep that in mind.";
		} else if (TipChooser == 30f) {
			LoadingText.text = "Tip: Pay attention to the items that you're selecting in the inventory slots especially the prohibited items.";
		} else if (TipChooser == 31f) {
			LoadingText.text = "Tip: Green laser door can be deactivated by the buttons or the random events.";
		} else if (TipChooser == 32f) {
			LoadingText.text = "Tip: The buttons can be anywhere around the school. Search carefully.";
		} else if (TipChooser == 33f) {
			// Tips 33 and 34 share LoadingScreen27, and tips 35 and 36 share LoadingScreen28.
			LoadingText.text = "Tip: The Chalkface will slowly appear the longer you stay in the classroom. Don't stay in the classroom for too long.";
		} else if (TipChooser == 34f) {
			LoadingText.text = "Tip: The Chalkface can cause a random mischief to you by stealing your items or alert Baldi to your location.";
		} else if (TipChooser == 35f) {
			LoadingText.text = "Tip: The Chalk Eraser can be used on Chalkface when he comes out of the chalkboard.";
		} else if (TipChooser == 36f) {
			LoadingText.text = "Tip: The throwable teleporter might be buggy sometimes so try throw it in the straight line.";
		} else if (TipChooser == 37f) {
			LoadingText.text = "Tip: Plandy can place the beartraps around the school so be careful.";
		} else if (TipChooser == 38f) {
			LoadingText.text = "Tip: Not only you can trigger the beartraps, Gotta sweep and First prize can also too.";
		} else if (TipChooser == 39f) {
			LoadingText.text = "Tip: There are useful items everywhere. Try to find them as possible.";
		} else if (TipChooser == 40f) {
			// Tips 40 and 41 show LoadingScreen5, the image for tip 5, rather than an image of
			// their own.
			LoadingText.text = "Tip: Big Ol' Boots can now prevent you from the beartraps. Keep that in mind.";
		} else if (TipChooser == 41f) {
			LoadingText.text = "Tip: Big Ol' Boots can also prevent you from being blown away by Cloudy Copter. Keep that in mind.";
		} else if (TipChooser == 42f) {
			LoadingText.text = "Tip: The Principal Whistle can be used to call the principal to you. Keep that in mind.";
		} else if (TipChooser == 43f) {
			LoadingText.text = "Tip: You can unlock the green lockers with the Lockpick to get some free stuff but beware of the principal.";
		} else if (TipChooser == 44f) {
			LoadingText.text = "Tip: Faculty nametag cam make most of the characters ignores you. Only lasts for a short while.";
		} else if (TipChooser == 45f) {
			LoadingText.text = "Tip: Apple for Baldi not always helps you. So use it thoughtfully!";
		} else if (TipChooser == 46f) {
			LoadingText.text = "Tip: E4404 can help you lure Baldi and Marii away but he needs an apple and a tape before he can do that.";
		} else if (TipChooser == 47f) {
			// Tips 47 and 48 share LoadingScreen36.
			LoadingText.text = "Tip: Keep the distance away from Cirno or stay behind the wall if you don't want to get frozen by her.";
		} else if (TipChooser == 48f) {
			LoadingText.text = "Tip: Cirno can freeze the other characters through wall while you cannot.";
		} else if (TipChooser == 49f) {
			// Tip 49 shows LoadingScreen20, the image also used by tips 22 to 24.
			LoadingText.text = "Tip: You can't view the minimap during the Power outage event.";
		} else if (TipChooser == 50f) {
			// Tips 50 to 52 share LoadingScreen38, while tip 53 uses LoadingScreen37.
			LoadingText.text = "Tip: The golden coin can be used to get two items at once.";
		} else if (TipChooser == 51f) {
			LoadingText.text = "Tip: One of your inventory slots must be empty to use the gold coin. Keep that in mind.";
		} else if (TipChooser == 52f) {
			LoadingText.text = "Tip: The gold coin can sometimes be useful if you're short on items.";
		} else if (TipChooser == 53f) {
			LoadingText.text = "Tip: If Cirno froze you, you can use the ice melter to unfreeze yourself.";
		} else if (TipChooser == 54f) {
			LoadingText.text = "Tip: Remember, you can toggle the map tablet with M.";
		} else if (TipChooser == 55f) {
			LoadingText.text = "Tip: The game will pause while you're using the map tablet.";
		} else if (TipChooser == 56f) {
			LoadingText.text = "Tip: You can change the Roto Hall pathway with the button.";
		} else if (TipChooser == 57f) {
			LoadingText.text = "Tip: Changing the Roto hall pathway will make one path open while the other paths blocked off.";
		} else if (TipChooser == 58f) {
			LoadingText.text = "Tip: Math Child will make you do a math problem. Make sure you answer it correctly or else.";
		} else if (TipChooser == 59f) {
			LoadingText.text = "Tip: Everytime you finished answering the math question from math child, you'll get your stamina back.";
		} else if (TipChooser == 60f) {
			// Tips 60 to 62 share LoadingScreen42.
			LoadingText.text = "Tip: If you click on Frannie, you will be able to make wishes.";
		} else if (TipChooser == 61f) {
			LoadingText.text = "Tip: Frannie will disappear after 6 minutes so use her while you can.";
		} else if (TipChooser == 62f) {
			LoadingText.text = "Tip: Make sure to use Frannie wisely, and don't use her right away.";
		} else if (TipChooser == 63f) {
			LoadingText.text = "Tip: If Baldi steps on the Math Book that you dropped on the floor, he'll pick up and read it for a while.";
		} else if (TipChooser == 64f) {
			LoadingText.text = "Tip: The circuit breaker can turn the power back on and end the Power outage event right away.";
		} else if (TipChooser == 65f) {
			LoadingText.text = "Tip: Dave Microbot only moves when he sees you and you look away from him.";
		} else if (TipChooser == 66f) {
			LoadingText.text = "Tip: You can use water bucket on Dave Microbot to make him malfunction and cannot move for a while.";
		} else if (TipChooser == 67f) {
			LoadingText.text = "Tip: Remember that Honeybun only has 1 BSODA with him so use him wisely.";
		} else if (TipChooser == 68f) {
			LoadingText.text = "Tip: You can get a BSODA from Honeybun by trading him with Honeycomb.";
		} else if (TipChooser == 69f) {
			// Tips 69 to 71 share LoadingScreen47, the last image field.
			LoadingText.text = "Tip: Always remember where you last spot The Test.";
		} else if (TipChooser == 70f) {
			LoadingText.text = "Tip: Never look away from The Test when you're in his sight.";
		} else if (TipChooser == 71f) {
			// Last tip. A new tip needs number 72 here, a branch in RandomLoadingImageScript, and
			// the upper bound in Start raised to 73, or its text can never be drawn.
			LoadingText.text = "Tip: While dealing with The Test, all the characters will stop moving.";
		}
	}
}
