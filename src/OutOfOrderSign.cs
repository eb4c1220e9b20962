using UnityEngine;

/// <summary>
/// Shows the sign only between EventStart and EventEnd, not during the 3-second lead-in.
/// </summary>
public class OutOfOrderSign : MonoBehaviour
{
    public GameObject Sign;
    public OutOfOrderEvent OutOfOrderEvent;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (OutOfOrderEvent.started)
        {
            Sign.SetActive(true);
        }
        else if (!OutOfOrderEvent.started)
        {
            Sign.SetActive(false);
        }
    }       
}
