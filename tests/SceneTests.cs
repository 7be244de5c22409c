/*
 * Tests the scene through the stub loop. xUnit builds a new Scene for each test, but the stubs'
 * static object list, clock and tweens carry over between tests. Because of that, Find relies on
 * returning the newest object with a name.
 */
using UnityEngine;
using Xunit;

public class SceneTests : Scene
{
	[Fact]
	public void BackButtonHeldWhilePressed()
	{
		back.OnPointerDown(null);
		Assert.True(manager.isBackBtnDown);
		back.OnPointerUp(null);
		Assert.False(manager.isBackBtnDown);
	}

	[Fact]
	public void EggHatchesChick()
	{
		Frame.Play(0.1f);
		egg.BrokeEgg();
		Assert.Equal("egg_broke", egg.GetComponent<SpriteRenderer>().sprite.name);
		// 0.25 s after the break the egg is still in place, and the next 0.1 s brings the chick.
		Frame.Play(0.25f);
		Assert.Same(egg.gameObject, GameObject.Find("Egg"));
		Frame.Play(0.1f);
		Assert.Equal(egg.transform.position, GameObject.Find("Chicken(Clone)").transform.position);
		Assert.NotSame(egg.gameObject, GameObject.Find("Egg"));
	}

	[Fact]
	public void CopyWalksOriginalStays()
	{
		var copy = GameObject.Instantiate(chicken.gameObject, default, default).GetComponent<GameManager>();
		Frame.Play(0.25f);
		Assert.Equal(chicken.mouthOpen, copy.mouth.sprite);
		Assert.Equal("beak", chicken.mouth.sprite.name);
		for (int i = 0; i < 6; i++) Frame.Play(0.25f);
		Assert.Equal("beak", copy.mouth.sprite.name);
		Assert.Equal(-4.375f, copy.transform.position.x);
		Assert.Equal(-1.0875f, copy.left.transform.localPosition.y);
		Assert.Equal(default, chicken.transform.position);
	}

	[Fact]
	public void ViewportFitsCorners()
	{
		Frame.Play(0.1f);
		// The corners span x from 100 to 500 and y from 200 to 600 on the 1000 by 800 screen. That
		// gives 100/1000, 200/800, 400/1000 and 400/800.
		Assert.Equal(new Rect(0.1f, 0.25f, 0.4f, 0.5f), view.GetComponent<Camera>().rect);
		view.topLeft.gameObject.SetActive(false);
		Frame.Play(0.1f);
		Assert.False(view.GetComponent<Camera>().enabled);
	}
}
