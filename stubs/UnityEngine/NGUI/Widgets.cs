// Stand-in for NGUI 3.x's widgets (global namespace): UIRect, UIWidget, UISprite, UILabel, UITexture,
// UI2DSprite, UIPanel, UIDrawCall, UIAtlas and UISpriteData. Nothing is drawn: a widget keeps its
// colour, alpha, depth, pivot and size (at least 2, as NGUI), a label its text, font and effect and
// a sprite its sprite name; a label's printed size is estimated from its text (half a font size per
// narrow character, a full one per wide character, one font size per line), and a label set to
// resize takes that size. UIWidget's Start / Update call its protected virtual OnStart / OnUpdate.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
	public abstract float alpha { get; set; }
}

public class UIWidget : UIRect
{
	public enum Pivot
	{
		TopLeft,
		Top,
		TopRight,
		Left,
		Center,
		Right,
		BottomLeft,
		Bottom,
		BottomRight
	}

	Color m_Color = Color.white;
	Pivot m_Pivot = Pivot.Center;
	int m_Width = 100;
	int m_Height = 100;
	int m_Depth;

	public Color color { get { return m_Color; } set { m_Color = value; } }

	public override float alpha
	{
		get { return m_Color.a; }
		set { m_Color.a = value; }
	}

	public int depth { get { return m_Depth; } set { m_Depth = value; } }

	public int width
	{
		get { return m_Width; }
		set { m_Width = value < 2 ? 2 : value; }
	}

	public int height
	{
		get { return m_Height; }
		set { m_Height = value < 2 ? 2 : value; }
	}

	public Pivot pivot { get { return m_Pivot; } set { m_Pivot = value; } }

	// The nearest UIRect above this widget.
	public UIRect parent
	{
		get
		{
			for (Transform t = transform.parent; t != null; t = t.parent)
			{
				UIRect rect = t.GetComponent<UIRect>();
				if (rect != null)
					return rect;
			}
			return null;
		}
	}

	void LocalRect(out float x0, out float y0, out float x1, out float y1)
	{
		int p = (int)m_Pivot;
		float px = (p % 3) * 0.5f;
		float py = 1f - (p / 3) * 0.5f;
		x0 = -px * m_Width;
		y0 = -py * m_Height;
		x1 = x0 + m_Width;
		y1 = y0 + m_Height;
	}

	// NGUI rounds the position to whole pixels and the scale to 1.
	public virtual void MakePixelPerfect()
	{
		Transform t = transform;
		Vector3 pos = t.localPosition;
		t.localPosition = new Vector3((float)Math.Round(pos.x), (float)Math.Round(pos.y), (float)Math.Round(pos.z));
		Vector3 ls = t.localScale;
		t.localScale = new Vector3(Math.Sign(ls.x), Math.Sign(ls.y), 1f);
	}

	// A BoxCollider on the widget takes the widget's rectangle.
	public void ResizeCollider()
	{
		BoxCollider box = GetComponent<BoxCollider>();
		if (box == null)
			return;
		float x0, y0, x1, y1;
		LocalRect(out x0, out y0, out x1, out y1);
		box.center = new Vector3((x0 + x1) * 0.5f, (y0 + y1) * 0.5f, box.center.z);
		box.size = new Vector3(x1 - x0, y1 - y0, box.size.z);
	}

	protected virtual void OnStart()
	{
	}

	protected virtual void OnUpdate()
	{
	}

	void Start()
	{
		OnStart();
	}

	void Update()
	{
		OnUpdate();
	}
}

public class UISprite : UIWidget
{
	UIAtlas m_Atlas;
	string m_SpriteName = string.Empty;
	float m_FillAmount = 1f;

	public UIAtlas atlas { get { return m_Atlas; } set { m_Atlas = value; } }

	public string spriteName { get { return m_SpriteName; } set { m_SpriteName = value; } }

	public float fillAmount
	{
		get { return m_FillAmount; }
		set { m_FillAmount = Mathf.Clamp01(value); }
	}
}

public class UITexture : UIWidget
{
	Texture m_Texture;

	public Texture mainTexture { get { return m_Texture; } set { m_Texture = value; } }

	public override void MakePixelPerfect()
	{
		base.MakePixelPerfect();
		if (m_Texture != null)
		{
			width = m_Texture.width;
			height = m_Texture.height;
		}
	}
}

public class UI2DSprite : UIWidget
{
	Sprite m_Sprite;

	public Sprite sprite2D { get { return m_Sprite; } set { m_Sprite = value; } }

	public override void MakePixelPerfect()
	{
		base.MakePixelPerfect();
		if (m_Sprite != null)
		{
			width = Mathf.RoundToInt(m_Sprite.rect.width);
			height = Mathf.RoundToInt(m_Sprite.rect.height);
		}
	}
}

public class UILabel : UIWidget
{
	public enum Effect
	{
		None,
		Shadow,
		Outline
	}

	public enum Overflow
	{
		ShrinkContent,
		ClampContent,
		ResizeFreely,
		ResizeHeight
	}

	static readonly Regex s_Markup = new Regex(@"\[(?:[0-9a-fA-F]{6}|[0-9a-fA-F]{8}|-|/?[biusc]|/?sub|/?sup)\]");

	string m_Text = string.Empty;
	Font m_TrueTypeFont;
	int m_FontSize = 16;
	Effect m_EffectStyle = Effect.None;
	Color m_EffectColor = Color.black;
	Vector2 m_EffectDistance = Vector2.one;
	Overflow m_Overflow = Overflow.ShrinkContent;

	public string text
	{
		get { return m_Text; }
		set
		{
			m_Text = value ?? string.Empty;
			Resize();
		}
	}

	public Font trueTypeFont { get { return m_TrueTypeFont; } set { m_TrueTypeFont = value; } }

	public int fontSize
	{
		get { return m_FontSize; }
		set
		{
			m_FontSize = value;
			Resize();
		}
	}

	public Effect effectStyle { get { return m_EffectStyle; } set { m_EffectStyle = value; } }

	public Color effectColor { get { return m_EffectColor; } set { m_EffectColor = value; } }

	public Vector2 effectDistance { get { return m_EffectDistance; } set { m_EffectDistance = value; } }

	public Overflow overflowMethod
	{
		get { return m_Overflow; }
		set
		{
			m_Overflow = value;
			Resize();
		}
	}

	public Vector2 printedSize
	{
		get
		{
			float lineWidth = 0f;
			float maxWidth = 0f;
			int lines = 1;
			bool wrap = m_Overflow != Overflow.ResizeFreely;
			foreach (char ch in s_Markup.Replace(m_Text, string.Empty))
			{
				if (ch == '\n')
				{
					lines++;
					lineWidth = 0f;
					continue;
				}
				float advance = ch < 0x1100 ? m_FontSize * 0.5f : m_FontSize;
				if (wrap && lineWidth > 0f && lineWidth + advance > width)
				{
					lines++;
					lineWidth = 0f;
				}
				lineWidth += advance;
				if (lineWidth > maxWidth)
					maxWidth = lineWidth;
			}
			return m_Text.Length == 0 ? Vector2.zero : new Vector2(maxWidth, lines * m_FontSize);
		}
	}

	void Resize()
	{
		if (m_Overflow == Overflow.ResizeFreely)
		{
			Vector2 size = printedSize;
			width = (int)Math.Ceiling(size.x);
			height = (int)Math.Ceiling(size.y);
		}
		else if (m_Overflow == Overflow.ResizeHeight)
		{
			height = (int)Math.Ceiling(printedSize.y);
		}
	}
}

public class UIPanel : UIRect
{
	float m_Alpha = 1f;
	int m_Depth;
	UIDrawCall.Clipping m_Clipping = UIDrawCall.Clipping.None;
	Vector4 m_ClipRange = new Vector4(0f, 0f, 300f, 200f);

	public override float alpha
	{
		get { return m_Alpha; }
		set { m_Alpha = Mathf.Clamp01(value); }
	}

	public int depth { get { return m_Depth; } set { m_Depth = value; } }

	public UIDrawCall.Clipping clipping { get { return m_Clipping; } set { m_Clipping = value; } }

	// x, y: the centre; z, w: the width and height of the clipped area.
	public Vector4 baseClipRegion { get { return m_ClipRange; } set { m_ClipRange = value; } }

	// The clipped area's corners (bottom left, top left, top right, bottom right), or the screen's
	// when the panel does not clip.
	public Vector3[] worldCorners
	{
		get
		{
			float x0 = -Screen.width * 0.5f, y0 = -Screen.height * 0.5f, x1 = -x0, y1 = -y0;
			if (m_Clipping != UIDrawCall.Clipping.None)
			{
				x0 = m_ClipRange.x - m_ClipRange.z * 0.5f;
				x1 = m_ClipRange.x + m_ClipRange.z * 0.5f;
				y0 = m_ClipRange.y - m_ClipRange.w * 0.5f;
				y1 = m_ClipRange.y + m_ClipRange.w * 0.5f;
			}
			Transform t = transform;
			return new Vector3[]
			{
				t.TransformPoint(new Vector3(x0, y0, 0f)),
				t.TransformPoint(new Vector3(x0, y1, 0f)),
				t.TransformPoint(new Vector3(x1, y1, 0f)),
				t.TransformPoint(new Vector3(x1, y0, 0f))
			};
		}
	}
}

public class UIDrawCall : MonoBehaviour
{
	public enum Clipping
	{
		None = 0,
		AlphaClip = 2
	}
}

public class UIAtlas : MonoBehaviour
{
	List<UISpriteData> m_Sprites = new List<UISpriteData>();

	public List<UISpriteData> spriteList { get { return m_Sprites; } set { m_Sprites = value; } }
}

[Serializable]
public class UISpriteData
{
	public string name = "Sprite";
}
