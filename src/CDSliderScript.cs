/*
 * Each frame copies ColyderpDoll.ActiveTimer into the value of the ColyderpDollTimer slider.
 */
using UnityEngine;
using UnityEngine.UI;

public class CDSliderScript : MonoBehaviour
{

	public Slider ColyderpDollTimer;
	public ColyderpDollScript ColyderpDoll;

	void Start()
	{
		
	}

	void Update()
	{
		ColyderpDollTimer.value = ColyderpDoll.ActiveTimer;
	}
}
