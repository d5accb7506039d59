/*
 * Base menu class that holds a shared decide flag, helpers that build one-shot tween animations,
 * and a text lookup. Each tween helper removes the tween held in the passed reference, adds a new
 * one to the object, writes it back through the reference and resets it to its start.
 */
using System.Linq;

using UnityEngine;

public class MenuBase : Base
{
    /// <summary>
    /// Read and cleared through IsDecide by other menu code.
    /// </summary>
    protected bool m_isDecide = false;
    public bool IsDecide
    {
        get { return m_isDecide; }
        set { m_isDecide = value; }
    }

    //anim
    protected void SetTweenAlpha( GameObject _go, ref TweenAlpha _anim, float _from, float _to, float _time = 0.5f, UITweener.Method _method = UITweener.Method.EaseIn )
    {
        // The previous tween is destroyed first, so each reference holds at most one tween.
        SafeDestroy( ref _anim );

        _anim = _go.AddComponent<TweenAlpha>();
        _anim.from = _from;
        _anim.to = _to;
        _anim.duration = _time;
        _anim.style = UITweener.Style.Once;
        _anim.steeperCurves = true;
        _anim.method = _method;
        // Resets the tween so it plays from the start value.
        _anim.ResetToBeginning();
    }

    protected void SetTweenRotation( GameObject _go, ref TweenRotation _anim, float _from, float _to, float _time = 0.5f, UITweener.Method _method = UITweener.Method.EaseIn )
    {
        SafeDestroy( ref _anim );

        _anim = _go.AddComponent<TweenRotation>();
        // Only the Z angle is animated, as a rotation in the UI plane.
        _anim.from = new Vector3( 0, 0, _from );
        _anim.to = new Vector3( 0, 0, _to );
        _anim.duration = _time;
        _anim.style = UITweener.Style.Once;
        _anim.steeperCurves = true;
        _anim.method = _method;
        _anim.ResetToBeginning();
    }

    protected void SetTweenPosition( GameObject _go, ref TweenPosition _anim, Vector3 _from, Vector3 _to, float _time = 0.5f, UITweener.Method _method = UITweener.Method.EaseIn )
    {
        SafeDestroy( ref _anim );

        _anim = _go.AddComponent<TweenPosition>();
        _anim.from = _from;
        _anim.to = _to;
        _anim.duration = _time;
        _anim.style = UITweener.Style.Once;
        _anim.steeperCurves = true;
        _anim.method = _method;
        _anim.ResetToBeginning();
    }

    protected void SetTweenScale( GameObject _go, ref TweenScale _anim, Vector3 _from, Vector3 _to, float _time = 0.5f, UITweener.Method _method = UITweener.Method.EaseIn )
    {
        SafeDestroy( ref _anim );

        _anim = _go.AddComponent<TweenScale>();
        _anim.from = _from;
        _anim.to = _to;
        _anim.duration = _time;
        _anim.style = UITweener.Style.Once;
        _anim.steeperCurves = true;
        _anim.method = _method;
        _anim.ResetToBeginning();
    }

    protected void SetTweenScale( GameObject _go, ref TweenScale _anim, float _from, float _to, float _time = 0.5f, UITweener.Method _method = UITweener.Method.EaseIn )
    {
        // Scales X and Y evenly with Z at 0; 0.5 to 1 gives (0.5, 0.5, 0) to (1, 1, 0).
        SetTweenScale( _go, ref _anim, new Vector3( _from, _from, 0f )
                        , new Vector3( _to, _to, 0f ), _time, _method );
    }

    //text
    protected string GetText( string _type, bool _isBlackFrame = false )
    {
        // The black-frame flag is passed straight to the text resource manager.
        return Singleton<TextResourceManager>.GetInstance().GetText( _type, _isBlackFrame );
    }
}
