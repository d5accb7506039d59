/*
 * Holds a rectangle given in pixels, converted to dp, and returns it as a Rect.
 */
using UnityEngine;

public class DpRectBuilder
{
	Vector4 v;
	public DpRectBuilder(float left,float top,float width,float height)
	{
		v = new Vector4(	left.PxToDp(),top.PxToDp(),width.PxToDp(),height.PxToDp());
	}
	public Rect getRect{ get{return new Rect(v.x,v.y,v.z,v.w);}}
}
