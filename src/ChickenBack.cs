/*
 * Forwards pointer press and release on this UI element to the assigned Manager as back-button
 * down and up calls.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ChickenBack : MonoBehaviour , IPointerDownHandler, IPointerUpHandler
{
	public Manager ChickenMain;
	public void OnPointerDown(PointerEventData eventData)
	{
		ChickenMain.UpdateIsBackBtnDown ();
	}
	public void OnPointerUp(PointerEventData eventData)
	{
		ChickenMain.UpdateIsBackBtnUP ();
	}
	void Start ()
	{
	}
	void Update ()
	{
	}
}
