// Replacement of NGUI's widgets and controls (UIWidget, UILabel, UISprite, UI2DSprite, UIButton,
// UISlider, UIGrid, UIScrollView, AnimatedAlpha): NGUI is outside code that no registry serves. Only the
// members the game calls; there is no renderer, so a widget keeps what it would draw.
using System.Collections.Generic;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;

	public int width = 100;

	public int height = 100;

	public float alpha
	{
		get { return color.a; }
		set { color.a = value; }
	}

	public virtual void MakePixelPerfect()
	{
	}
}

public class UILabel : UIWidget
{
	public string text = string.Empty;
}

public class UISprite : UIWidget
{
	public string spriteName;
}

public class UI2DSprite : UIWidget
{
	public Sprite sprite2D;

	// The widget takes the size of its sprite.
	public override void MakePixelPerfect()
	{
		if(sprite2D != null)
		{
			width = (int)sprite2D.rect.width;
			height = (int)sprite2D.rect.height;
		}
	}
}

public class UIButton : MonoBehaviour
{
	public List<EventDelegate> onClick = new List<EventDelegate>();

	public bool isEnabled
	{
		get { return enabled; }
		set { enabled = value; }
	}

	// The sprite the button shows, on its own object.
	public string normalSprite
	{
		get { UISprite sprite = GetComponent<UISprite>(); return sprite != null ? sprite.spriteName : null; }
		set { UISprite sprite = GetComponent<UISprite>(); if(sprite != null) sprite.spriteName = value; }
	}

	public Sprite normalSprite2D
	{
		get { UI2DSprite sprite = GetComponent<UI2DSprite>(); return sprite != null ? sprite.sprite2D : null; }
		set { UI2DSprite sprite = GetComponent<UI2DSprite>(); if(sprite != null) sprite.sprite2D = value; }
	}

	// NGUI sends OnClick to the clicked object; a disabled button does nothing.
	void OnClick()
	{
		if(isEnabled)
		{
			EventDelegate.Execute(onClick);
		}
	}
}

public class UISlider : MonoBehaviour
{
	public List<EventDelegate> onChange = new List<EventDelegate>();

	float mValue = 1f;

	public float value
	{
		get { return mValue; }
		set
		{
			float clamped = value < 0f ? 0f : value > 1f ? 1f : value;
			if(clamped != mValue)
			{
				mValue = clamped;
				EventDelegate.Execute(onChange);
			}
		}
	}

	public float sliderValue
	{
		get { return value; }
		set { this.value = value; }
	}
}

public class UIGrid : MonoBehaviour
{
	public enum Arrangement
	{
		Horizontal,
		Vertical,
	}

	public Arrangement arrangement = Arrangement.Horizontal;

	public float cellWidth = 200f;

	public float cellHeight = 200f;

	public bool repositionNow;

	void Update()
	{
		if(repositionNow)
		{
			repositionNow = false;
			Reposition();
		}
	}

	// Lays the active children out in a row or a column.
	public void Reposition()
	{
		int index = 0;
		for(int i = 0; i < transform.childCount; i++)
		{
			Transform child = transform.GetChild(i);
			if(child.gameObject.activeSelf)
			{
				child.localPosition = arrangement == Arrangement.Horizontal ? new Vector3(index * cellWidth, 0, 0) : new Vector3(0, -index * cellHeight, 0);
				index++;
			}
		}
	}
}

public class UIScrollView : MonoBehaviour
{
	// Where the view is scrolled to, 0 to 1 on each axis.
	public Vector2 dragAmount { get; private set; }

	public void ResetPosition()
	{
		dragAmount = Vector2.zero;
	}

	public void SetDragAmount(float x, float y, bool updateScrollbars)
	{
		dragAmount = new Vector2(x, y);
	}
}

public class AnimatedAlpha : MonoBehaviour
{
	public float alpha = 1f;

	void Update()
	{
		UIWidget widget = GetComponent<UIWidget>();
		if(widget != null)
		{
			widget.alpha = alpha;
		}
	}
}
