/*
 * Repeatedly moves two objects down and back with reusable, paused DOTween tweens, and on an
 * object named Chicken(Clone) also opens the mouth briefly at start and scrolls the object left.
 * Start builds both tweens once. Update keeps a separate timer for each side. When a side's
 * cooldown runs out, Update plays that side's tween forward, starts a coroutine that reverses it
 * 0.2 seconds later, and resets the timer.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
public class GameManager : MonoBehaviour {
	float countTimeLeft = 0f;
	float countTimeRight = 0f;
	float cooldownLeft = 1f;
	float cooldownRight = 1.3f;
	public GameObject left,right;
	Tweener tweenerLeft, tweenerRight;
	public SpriteRenderer mouth;
	Sprite mouthOld;
	public Sprite mouthOpen;


	void Start ()
	{
		tweenerLeft = left.transform.DOLocalMoveY (-1.35f, 1f, false);
		// Turning off auto-kill keeps the tween alive after it finishes, so it can be played
		// forward and backward again on each cycle.
		tweenerLeft.SetAutoKill (false);
		tweenerLeft.Pause (); 
		tweenerRight = right.transform.DOLocalMoveY (-1.3f, 1f, false);
		tweenerRight.SetAutoKill (false);
		tweenerRight.Pause ();
		if(gameObject.name == "Chicken(Clone)")
		{
			mouthOld = mouth.sprite;
			StartCoroutine (OpenMouth ());
		}
		
	}
	void Update ()
	{
		if(countTimeLeft<cooldownLeft)
		{
			countTimeLeft += Time.deltaTime;
		}
		else 
		{
			tweenerLeft.PlayForward ();
			StartCoroutine (MoveBackTween (tweenerLeft));
			countTimeLeft = 0f;
		}
		if(countTimeRight<cooldownRight)
		{
			countTimeRight += Time.deltaTime;
		}
		else 
		{
			tweenerRight.PlayForward ();
			StartCoroutine (MoveBackTween (tweenerRight));
			countTimeRight = 0f;
		}
		if(gameObject.name == "Chicken(Clone)")
		{
			transform.Translate (new Vector3 (-2.5f * Time.deltaTime, 0f, 0f));
		}
	}
	IEnumerator OpenMouth()
	{
		mouth.sprite = mouthOpen;
		yield return new WaitForSeconds (0.3f);
		mouth.sprite = mouthOld;
	}
	IEnumerator MoveBackTween(Tweener tweener)
	{
		yield return new WaitForSeconds (0.2f);
		tweener.PlayBackwards ();
	}
}
