// Stand-in for the touch/FPS input kit (TouchButton, SelectTouch, InputItem, DemoFppCharaJS). The game
// only lays them out or fakes presses into them; they hold what it sets.
using UnityEngine;

public class TouchButton : MonoBehaviour
{
	public Vector2 dimensions;
	public Vector2 position;
}

public class SelectTouch : MonoBehaviour
{
	public Vector2 dimensions;
	public Vector2 pos1;
	public Vector2 pos2;
}

public class InputItem : MonoBehaviour
{
	public bool got;
	public bool down;
	public bool up;
}

public class DemoFppCharaJS : MonoBehaviour
{
	public float aimSensitivity;
}
