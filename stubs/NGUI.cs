// Stand-in for NGUI (early 2.x), the UI library: only the widgets and members the game's scripts use.
// Widgets hold their state; nothing is drawn. UICamera.Click lets a host deliver a click as NGUI does.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = new Color(1f, 1f, 1f, 1f);
}

public class UILabel : UIWidget
{
	public string text = "";
	public UIFont font;
}

public class UISprite : UIWidget
{
	public string spriteName = "";
}

public class UISlicedSprite : UISprite
{
}

public class UITexture : UIWidget
{
	public Texture mainTexture;
}

public class UIFont : MonoBehaviour
{
}

public class UISlider : MonoBehaviour
{
	public float sliderValue = 1f;
}

public class UIButtonScale : MonoBehaviour
{
	public bool pressed;

	// Public here: the game presses the button from its own scripts.
	public void OnPress(bool isPressed)
	{
		pressed = isPressed;
	}
}

public class TweenColor : MonoBehaviour
{
}

public class UICamera : MonoBehaviour
{
	// What NGUI's camera does when the touched object is released over itself.
	public static void Click(GameObject target)
	{
		target.SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver);
	}
}
