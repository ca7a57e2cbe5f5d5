/*
 * Shows a slider's 0 to 1 value as a rounded percentage in the attached Text, for example 0.456
 * becomes 46%.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Text))]
public class ShowSliderValue : MonoBehaviour
{
	public void UpdateLabel (float value)
	{
		var text = GetComponent<Text>();
		if (text != null) text.text = Mathf.RoundToInt(value * 100f) + "%";
	}
}
