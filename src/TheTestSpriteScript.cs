/*
 * Picks one of 16 directional sprites, in 22.5-degree steps, from the camera's bearing around the
 * body plus the body's yaw.
 */
using UnityEngine;

public class TheTestSpriteScript : MonoBehaviour
{
    public Sprite[] sprites = new Sprite[16];

    public float debug;
    public int angle;
    public float angleF;

    SpriteRenderer sprite;

    public Transform cam;
    public Transform body;

    void Start()
    {
        sprite = GetComponent<SpriteRenderer>();
    }

    void Update()
    {
        // The constant converts radians to degrees.
        angleF = Mathf.Atan2(cam.position.z - body.position.z, cam.position.x - body.position.x) * 57.2957795131f;
        if (angleF < 0)
            angleF += 360;

        debug = body.eulerAngles.y;
        angleF += body.eulerAngles.y;

        // Example: a bearing of -45 becomes 315, plus a yaw of 90 gives 405; 405 / 22.5 = 18, and
        // the loop below subtracts 16 to give index 2.
        angle = Mathf.RoundToInt(angleF / 22.5f);
 
        while (angle < 0 || angle >= 16)
            angle += (int)(-16 * Mathf.Sign(angle));
        
            sprite.sprite = sprites[angle];
    }
}
