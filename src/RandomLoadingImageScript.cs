/*
 * Turns on one loading-screen picture chosen by the tip number that RandomTipTextScript picks, so
 * the picture matches the tip text. Every frame Update reads tip.TipChooser, walks an if-else
 * chain of whole-number values 1 to 71, and activates the GameObject for the first match. The
 * mapping is many-to-one: 71 tip numbers share 47 images, so related tips reuse a picture. Images
 * are only switched on here, and nothing in this file switches any of them off.
 */
using UnityEngine;

public class RandomLoadingImageScript : MonoBehaviour
{
	/// <summary>
	/// Inspector references to the 47 loading images. The number in a field name does not always
	/// equal the tip number that selects it; for example, tip 21 shows LoadingScreen19.
	/// </summary>
	public GameObject LoadingScreen1;
	public GameObject LoadingScreen2;
	public GameObject LoadingScreen3;
	public GameObject LoadingScreen4;
	public GameObject LoadingScreen5;
	public GameObject LoadingScreen6;
	public GameObject LoadingScreen7;
	public GameObject LoadingScreen8;
	public GameObject LoadingScreen9;
	public GameObject LoadingScreen10;
	public GameObject LoadingScreen11;
	public GameObject LoadingScreen12;
	public GameObject LoadingScreen13;
	public GameObject LoadingScreen14;
	public GameObject LoadingScreen15;
	public GameObject LoadingScreen16;
	public GameObject LoadingScreen17;
	public GameObject LoadingScreen18;
	public GameObject LoadingScreen19;
	public GameObject LoadingScreen20;
	public GameObject LoadingScreen21;
	public GameObject LoadingScreen22;
	public GameObject LoadingScreen23;
	public GameObject LoadingScreen24;
	public GameObject LoadingScreen25;
	public GameObject LoadingScreen26;
	public GameObject LoadingScreen27;
	public GameObject LoadingScreen28;
	public GameObject LoadingScreen29;
	public GameObject LoadingScreen30;
	public GameObject LoadingScreen31;
	public GameObject LoadingScreen32;
	public GameObject LoadingScreen33;
	public GameObject LoadingScreen34;
	public GameObject LoadingScreen35;
	public GameObject LoadingScreen36;
	public GameObject LoadingScreen37;
	public GameObject LoadingScreen38;
	public GameObject LoadingScreen39;
	public GameObject LoadingScreen40;
	public GameObject LoadingScreen41;
	public GameObject LoadingScreen42;
	public GameObject LoadingScreen43;
	public GameObject LoadingScreen44;
	public GameObject LoadingScreen45;
	public GameObject LoadingScreen46;
	public GameObject LoadingScreen47;
	/// <summary>
	/// Source of the selection. That script fills TipChooser in its Start with a whole number from
	/// 1 to 71. This field must be assigned in the Inspector, or every Update fails on the null
	/// reference.
	/// </summary>
	public RandomTipTextScript tip;

	// Update is called once per frame
	void Update ()
	{
		// Calls SetActive(true) on the same image every frame, which changes nothing after the
		// first call. Exact float equality works because TipChooser receives whole numbers, which
		// a float stores exactly. A value outside 1 to 71, including the default 0 before the tip
		// script's Start has run, matches no branch and shows nothing.
		if (tip.TipChooser == 1f) {
			LoadingScreen1.SetActive (true);
		} else if (tip.TipChooser == 2f) {
			LoadingScreen2.SetActive (true);
		} else if (tip.TipChooser == 3f) {
			LoadingScreen3.SetActive (true);
		} else if (tip.TipChooser == 4f) {
			LoadingScreen4.SetActive (true);
		} else if (tip.TipChooser == 5f) {
			LoadingScreen5.SetActive (true);
		} else if (tip.TipChooser == 6f) {
			LoadingScreen6.SetActive (true);
		} else if (tip.TipChooser == 7f) {
			LoadingScreen7.SetActive (true);
		} else if (tip.TipChooser == 8f) {
			LoadingScreen8.SetActive (true);
		} else if (tip.TipChooser == 9f) {
			LoadingScreen9.SetActive (true);
		} else if (tip.TipChooser == 10f) {
			LoadingScreen10.SetActive (true);
		} else if (tip.TipChooser == 11f) {
			LoadingScreen11.SetActive (true);
		} else if (tip.TipChooser == 12f) {
			LoadingScreen12.SetActive (true);
		} else if (tip.TipChooser == 13f) {
			LoadingScreen13.SetActive (true);
		} else if (tip.TipChooser == 14f) {
			LoadingScreen14.SetActive (true);
		} else if (tip.TipChooser == 15f) {
			LoadingScreen15.SetActive (true);
		} else if (tip.TipChooser == 16f) {
			LoadingScreen16.SetActive (true);
		} else if (tip.TipChooser == 17f) {
			LoadingScreen17.SetActive (true);
		} else if (tip.TipChooser == 18f) {
			LoadingScreen18.SetActive (true);
		} else if (tip.TipChooser == 19f) {
			// Tips 18, 19 and 20 all reuse LoadingScreen18, so three texts share one picture.
			LoadingScreen18.SetActive (true);
		} else if (tip.TipChooser == 20f) {
			LoadingScreen18.SetActive (true);
		} else if (tip.TipChooser == 21f) {
			LoadingScreen19.SetActive (true);
		} else if (tip.TipChooser == 22f) {
			// Tips 22 to 24 share LoadingScreen20, and tips 25 to 27 below share LoadingScreen21.
			LoadingScreen20.SetActive (true);
		} else if (tip.TipChooser == 23f) {
			LoadingScreen20.SetActive (true);
		} else if (tip.TipChooser == 24f) {
			LoadingScreen20.SetActive (true);
		} else if (tip.TipChooser == 25f) {
			LoadingScreen21.SetActive (true);
		} else if (tip.TipChooser == 26f) {
			LoadingScreen21.SetActive (true);
		} else if (tip.TipChooser == 27f) {
			LoadingScreen21.SetActive (true);
		} else if (tip.TipChooser == 28f) {
			LoadingScreen22.SetActive (true);
		} else if (tip.TipChooser == 29f) {
			LoadingScreen23.SetActive (true);
		} else if (tip.TipChooser == 30f) {
			LoadingScreen24.SetActive (true);
		} else if (tip.TipChooser == 31f) {
			LoadingScreen25.SetActive (true);
		} else if (tip.TipChooser == 32f) {
			LoadingScreen26.SetActive (true);
		} else if (tip.TipChooser == 33f) {
			// Tips 33 and 34 share LoadingScreen27; the pairs 35–36 and 37–38 likewise share 28
			// and 29.
			LoadingScreen27.SetActive (true);
		} else if (tip.TipChooser == 34f) {
			LoadingScreen27.SetActive (true);
		} else if (tip.TipChooser == 35f) {
			LoadingScreen28.SetActive (true);
		} else if (tip.TipChooser == 36f) {
			LoadingScreen28.SetActive (true);
		} else if (tip.TipChooser == 37f) {
			LoadingScreen29.SetActive (true);
		} else if (tip.TipChooser == 38f) {
			LoadingScreen29.SetActive (true);
		} else if (tip.TipChooser == 39f) {
			LoadingScreen30.SetActive (true);
		} else if (tip.TipChooser == 40f) {
			// Tips 40 and 41 go back to LoadingScreen5, the image for tip 5, so image numbers do
			// not rise steadily with the tip number.
			LoadingScreen5.SetActive (true);
		} else if (tip.TipChooser == 41f) {
			LoadingScreen5.SetActive (true);
		} else if (tip.TipChooser == 42f) {
			LoadingScreen31.SetActive (true);
		} else if (tip.TipChooser == 43f) {
			LoadingScreen32.SetActive (true);
		} else if (tip.TipChooser == 44f) {
			LoadingScreen33.SetActive (true);
		} else if (tip.TipChooser == 45f) {
			LoadingScreen34.SetActive (true);
		} else if (tip.TipChooser == 46f) {
			LoadingScreen35.SetActive (true);
		} else if (tip.TipChooser == 47f) {
			LoadingScreen36.SetActive (true);
		} else if (tip.TipChooser == 48f) {
			LoadingScreen36.SetActive (true);
		} else if (tip.TipChooser == 49f) {
			// Tip 49 reuses LoadingScreen20, the image already shown for tips 22 to 24.
			LoadingScreen20.SetActive (true);
		} else if (tip.TipChooser == 50f) {
			// Tips 50 to 52 use LoadingScreen38 and tip 53 uses LoadingScreen37, so these two
			// images appear in reverse order of their field numbers.
			LoadingScreen38.SetActive (true);
		} else if (tip.TipChooser == 51f) {
			LoadingScreen38.SetActive (true);
		} else if (tip.TipChooser == 52f) {
			LoadingScreen38.SetActive (true);
		} else if (tip.TipChooser == 53f) {
			LoadingScreen37.SetActive (true);
		} else if (tip.TipChooser == 54f) {
			LoadingScreen39.SetActive (true);
		} else if (tip.TipChooser == 55f) {
			LoadingScreen39.SetActive (true);
		} else if (tip.TipChooser == 56f) {
			LoadingScreen40.SetActive (true);
		} else if (tip.TipChooser == 57f) {
			LoadingScreen40.SetActive (true);
		} else if (tip.TipChooser == 58f) {
			LoadingScreen41.SetActive (true);
		} else if (tip.TipChooser == 59f) {
			LoadingScreen41.SetActive (true);
		} else if (tip.TipChooser == 60f) {
			LoadingScreen42.SetActive (true);
		} else if (tip.TipChooser == 61f) {
			LoadingScreen42.SetActive (true);
		} else if (tip.TipChooser == 62f) {
			LoadingScreen42.SetActive (true);
		} else if (tip.TipChooser == 63f) {
			LoadingScreen43.SetActive (true);
		} else if (tip.TipChooser == 64f) {
			LoadingScreen44.SetActive (true);
		} else if (tip.TipChooser == 65f) {
			LoadingScreen45.SetActive (true);
		} else if (tip.TipChooser == 66f) {
			LoadingScreen45.SetActive (true);
		} else if (tip.TipChooser == 67f) {
			LoadingScreen46.SetActive (true);
		} else if (tip.TipChooser == 68f) {
			LoadingScreen46.SetActive (true);
		} else if (tip.TipChooser == 69f) {
			LoadingScreen47.SetActive (true);
		} else if (tip.TipChooser == 70f) {
			LoadingScreen47.SetActive (true);
		} else if (tip.TipChooser == 71f) {
			// Tip 71 is the highest value Random.Range(1, 72) can return. A new tip needs a branch
			// here, a branch in RandomTipTextScript, and a higher upper bound there.
			LoadingScreen47.SetActive (true);
		}
	}
}
