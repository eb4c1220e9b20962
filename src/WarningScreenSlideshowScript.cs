/*
 * Shows one of four slide objects at a time and advances to the next slide on each key press other
 * than Escape.
 */
using UnityEngine;

public class WarningScreenSlideshowScript : MonoBehaviour
{
    public float Slide;
    public GameObject Slide1;
    public GameObject Slide2;
    public GameObject Slide3;
    public GameObject Slide4;

    // Start is called before the first frame update
    void Start()
    {
        Slide = 1;
    }

    // Update is called once per frame
    void Update()
    {
        // Input.anyKeyDown is true only on the frame a key goes down, so holding a key advances
        // one slide; pressing Escape does not advance.
        if (Input.anyKeyDown && !Input.GetKey(KeyCode.Escape))
        {
            Slide += 1;
        }


        // Once Slide passes 4 no branch matches and the objects keep their last state, so slide 4
        // stays shown.
        if (Slide == 1)
        {
            Slide1.SetActive(true);
            Slide2.SetActive(false);
            Slide3.SetActive(false);
            Slide4.SetActive(false);
        }
        else if (Slide == 2)
        {
            Slide1.SetActive(false);
            Slide2.SetActive(true);
            Slide3.SetActive(false);
            Slide4.SetActive(false);
        }
        else if (Slide == 3)
        {
            Slide1.SetActive(false);
            Slide2.SetActive(false);
            Slide3.SetActive(true);
            Slide4.SetActive(false);
        }
        else if (Slide == 4)
        {
            Slide1.SetActive(false);
            Slide2.SetActive(false);
            Slide3.SetActive(false);
            Slide4.SetActive(true);
        }
    }
}
