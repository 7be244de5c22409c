using UnityEngine;

/// <summary>
/// Holds whether the back button is down.
/// </summary>
public class Manager : MonoBehaviour
{
	public bool isBackBtnDown;
	public void UpdateIsBackBtnDown ()
	{
		isBackBtnDown = true;
	}
	public void UpdateIsBackBtnUP ()
	{
		isBackBtnDown = false;
	}
}
