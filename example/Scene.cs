/*
 * Builds a small scene in code and plays it through the stub frame loop. The constructor links the
 * back button to the manager, gives the chicken two leg parts and a beak renderer, points the egg
 * at the chicken, and places the viewport's two corner objects. Main runs 20 frames of 0.1 s each.
 * It presses the back button and breaks the egg after the first frame, releases the button after
 * the eleventh, and prints the state after every frame.
 */
using UnityEngine;

// The scene as the editor would hold it; Main plays it.
public class Scene
{
	/// <summary>
	/// Field initializers run before the constructor body, so every object is already in the scene
	/// when the wiring below starts.
	/// </summary>
	public Manager manager = new GameObject("Manager").AddComponent<Manager>();
	public ChickenBack back = new GameObject("Back").AddComponent<ChickenBack>();
	public GameManager chicken = new GameObject("Chicken").AddComponent<GameManager>();
	public EggManager egg = new GameObject("Egg").AddComponent<EggManager>();
	public UIViewport view = new GameObject("View").AddComponent<UIViewport>();

	public Scene()
	{
		back.ChickenMain = manager;
		// Legs sit one unit below the chicken's origin, in its local space.
		chicken.left = Part("LeftLeg", chicken.transform, 0, -1);
		chicken.right = Part("RightLeg", chicken.transform, 0, -1);
		chicken.mouth = Part("Beak", chicken.transform, 0, 0).AddComponent<SpriteRenderer>();
		chicken.mouth.sprite = new Sprite { name = "beak" };
		chicken.mouthOpen = new Sprite { name = "beak_open" };
		egg.transform.position = new(4, -1, 0);
		egg.gameObject.AddComponent<SpriteRenderer>();
		egg.Chicken = chicken.gameObject;
		egg.audioGroup = [new(), new(), new() { name = "crack" }, new() { name = "hatch" }];
		view.gameObject.AddComponent<Camera>();
		// With no parent, local and world positions match, so the corners sit at pixels (100, 600)
		// and (500, 200).
		view.topLeft = Part("TopLeft", null, 100, 600).transform;
		view.bottomRight = Part("BottomRight", null, 500, 200).transform;
	}

	/// <summary>
	/// The nested initializer sets parent and position on the Transform that the GameObject
	/// constructor has just added.
	/// </summary>
	static GameObject Part(string name, Transform parent, float x, float y) =>
		new(name) { transform = { parent = parent, localPosition = new(x, y, 0) } };

	public static void Main() => new Scene().Play();

	void Play()
	{
		for (int step = 0; step < 20; step++)
		{
			Frame.Play(0.1f);
			// Time.time is already 0.1 here, so the press and the break come after the first
			// frame, and the release comes at 1.1 s.
			if (step == 0) { back.OnPointerDown(null); egg.BrokeEgg(); }
			if (step == 10) back.OnPointerUp(null);
			// The clone does not exist until the egg hatches, so the null-conditional operators
			// let the line print blanks before then.
			var chick = GameObject.Find("Chicken(Clone)")?.GetComponent<GameManager>();
			Console.WriteLine($"{Time.time:0.0} s: back {manager.isBackBtnDown}, chick {chick?.transform.position} beak " +
				$"{chick?.mouth.sprite.name} leg {chick?.left.transform.localPosition.y}, view {view.GetComponent<Camera>().rect}");
		}
	}
}
