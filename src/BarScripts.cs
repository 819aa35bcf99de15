using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The bar that Stats drives: its image fills to Value / MaxValue.
/// </summary>
public class BarScripts : MonoBehaviour {

	[SerializeField]
	private Image content;

	public float MaxValue { get; set; }

	public float Value
	{
		set
		{
			content.fillAmount = value / MaxValue;
		}
	}
}
