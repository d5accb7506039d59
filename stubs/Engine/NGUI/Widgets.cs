// Stand-in for NGUI's widgets (UIRect, UIWidget, UILabel, UISprite, UITexture): state only
// (color/alpha, depth, size, pivot, text, sprite name, texture); nothing is drawn. DumpInfo shows
// the state in the screen dump. A label's font (UIFont/BMFont) has a glyph for every character.
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
	public abstract float alpha { get; set; }
}

public class UIWidget : UIRect
{
	public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

	protected Color mColor = Color.white;
	protected Pivot mPivot = Pivot.Center;
	protected int mWidth = 100;
	protected int mHeight = 100;
	protected int mDepth = 0;

	public Color color { get { return mColor; } set { mColor = value; } }
	public override float alpha { get { return mColor.a; } set { mColor.a = value; } }
	public int depth { get { return mDepth; } set { mDepth = value; } }
	public int width { get { return mWidth; } set { mWidth = value; } }
	public int height { get { return mHeight; } set { mHeight = value; } }
	public Pivot pivot { get { return mPivot; } set { mPivot = value; } }
	public Vector2 localSize { get { return new Vector2(mWidth, mHeight); } }
	public virtual Texture mainTexture { get { return null; } set { } }

	// Offset of the pivot from the bottom-left corner, in 0..1 of the size.
	public Vector2 pivotOffset
	{
		get
		{
			int p = (int)mPivot;
			return new Vector2((p % 3) * 0.5f, 1f - (p / 3) * 0.5f);
		}
	}

	public override string DumpInfo() { return AlphaInfo(); }

	protected string WithAlpha(string info)
	{
		string a = AlphaInfo();
		return a == null ? info : info + " " + a;
	}

	string AlphaInfo() { return mColor.a < 1f ? "alpha=" + mColor.a.ToString("0.##") : null; }
}

public class UILabel : UIWidget
{
	public enum Overflow { ShrinkContent, ClampContent, ResizeFreely, ResizeHeight }

	string mText = "";
	Overflow mOverflow = Overflow.ShrinkContent;
	public int fontSize = 16;
	public UIFont font = new UIFont();

	public string text { get { return mText; } set { mText = value ?? ""; Resize(); } }
	public Overflow overflowMethod { get { return mOverflow; } set { mOverflow = value; Resize(); } }

	// No font metrics here: each character is fontSize wide, each line fontSize high.
	public Vector2 printedSize
	{
		get
		{
			string[] lines = mText.Split('\n');
			int longest = 0;
			foreach (string l in lines) longest = Mathf.Max(longest, l.Length);
			return new Vector2(longest * fontSize, lines.Length * fontSize);
		}
	}

	// NGUI: a ResizeFreely label takes the size of its printed text.
	void Resize()
	{
		if (mOverflow != Overflow.ResizeFreely) return;
		Vector2 size = printedSize;
		mWidth = (int)size.x;
		mHeight = (int)size.y;
	}

	public override string DumpInfo() { return WithAlpha("\"" + mText.Replace("\n", "\\n") + "\""); }
}

public class UISprite : UIWidget
{
	string mSpriteName;
	public string spriteName { get { return mSpriteName; } set { mSpriteName = value; } }

	public override string DumpInfo() { return WithAlpha("sprite=" + mSpriteName); }
}

public class UITexture : UIWidget
{
	Texture mTexture;
	public override Texture mainTexture { get { return mTexture; } set { mTexture = value; } }
}

public class UIFont
{
	public BMFont bmFont = new BMFont();
}

public class BMFont
{
	public BMGlyph GetGlyph(int index) { return new BMGlyph { index = index }; }
}

public class BMGlyph
{
	public int index;
}
