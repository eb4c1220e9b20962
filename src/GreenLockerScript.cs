/*
 * Shows a locker's front as closed or open. When UnlockLocker is called, it plays a sound, resets
 * the player's "locker" guilt and gives a random item through the controller.
 */
using UnityEngine;

public class GreenLockerScript : MonoBehaviour
{
    public bool Unlocked;
    AudioSource audioDevice;
    public AudioClip aud_Locker;
    public MeshRenderer FrontLocker;
    public Material Loc_Close;
    public Material Loc_Open;
    public PlayerScript player;
    public GameControllerScript gc;

    // Start is called before the first frame update
    void Start()
    {
        audioDevice = GetComponent<AudioSource>();
        Unlocked = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (!Unlocked) {
            FrontLocker.material = Loc_Close;
        }

        else {
            FrontLocker.material = Loc_Open;
        }
    }

    public void UnlockLocker() {
        // RoundToInt over 1 to 21 yields items 1 to 21, with 1 and 21 about half as likely as the
        // rest; each call rolls again.
        int v = Mathf.RoundToInt(Random.Range(1f, 21f));
        audioDevice.PlayOneShot(aud_Locker);
        Unlocked = true;
        player.ResetGuilt("locker", 1f);
        gc.CollectItem(v);
    }
}
