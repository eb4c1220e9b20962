using UnityEngine;

/// <summary>
/// Helpers that lock and hide the cursor, or free and show it, through Unity's global Cursor state.
/// </summary>
public class CursorControllerScript : MonoBehaviour
{
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

	public void LockCursor()
	{
		Cursor.lockState = CursorLockMode.Locked;
		Cursor.visible = false;
	}

	public void UnlockCursor()
	{
		Cursor.lockState = CursorLockMode.None;
		Cursor.visible = true;
	}
}
