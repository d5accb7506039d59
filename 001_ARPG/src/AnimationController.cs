using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Dorbetor;

/// <summary>
/// アニメーションコントローラー：Mecanim Animatorをラップしたもの
/// </summary>
public class AnimationController : MonoBehaviour {
    // Mecanimのコンポーネント
    Animator anim;

    /// <summary>
    /// 初期化関数
    /// </summary>
    public void Init(Animator anim) {
        this.anim = anim;
        // ルートモーションは常に無効とする
        this.anim.applyRootMotion = false;
    }

    /// <summary>
    /// アニメーション再生
    /// </summary>
    /// <param name="key">キー</param>
    public void Play(string key, bool flg = true) {
        anim.SetBool(key, flg);
    }

    /// <summary>
    /// アニメーション停止
    /// </summary>
    /// <param name="key">キー</param>
    public void Stop(string key) {
        anim.SetBool(key, false);
    }

    public void PlayAnyState(string key) {
        StartCoroutine(AnyStateCoroutine(key));
    }

    IEnumerator AnyStateCoroutine(string key) {
        anim.SetBool(key, true);
        yield return 0;
        anim.SetBool(key, false);
    }

    /// <summary>
    /// パラメータの設定
    /// </summary>
    /// <param name="key">キー</param>
    /// <param name="val">値</param>
    public void setInt(string key, int val) {
        anim.SetInteger(key, val);
    }

    /// <summary>
    /// アニメ状態確認
    /// </summary>
    /// <returns><c>true</c>, if state was ised, <c>false</c> otherwise.</returns>
    /// <param name="name">Name.</param>
    public bool isState(string name) {
        return anim.GetCurrentAnimatorStateInfo(0).IsName(name);
    }

    /// <summary>
    /// アニメ中継点状態確認
    /// </summary>
    /// <returns><c>true</c>, if transition was ised, <c>false</c> otherwise.</returns>
    /// <param name="name">Name.</param>
    public bool isTransition(string name) {
        return anim.GetAnimatorTransitionInfo(0).IsName(name);
    }

    /// <summary>
    /// Anim2系
    /// </summary>
    /// <value>The delta position.</value>
    public Vector3 deltaPosition {
        get {
            return anim.deltaPosition;
        }
    }

    /// <summary>
    /// モーション長さ
    /// </summary>
    public float length {
        get {
            int lay = anim.layerCount - 1;
            AnimatorClipInfo[] animClips = anim.GetCurrentAnimatorClipInfo(lay);
            return animClips[0].clip.length;
        }
    }

    /// <summary>
    /// テスト
    /// </summary>
    public void test() {
        int lay = anim.layerCount - 1;
        AnimatorTransitionInfo animTran = anim.GetAnimatorTransitionInfo(lay);
        AnimatorStateInfo      animState= anim.GetCurrentAnimatorStateInfo(lay);
        AnimatorClipInfo[] animClips = anim.GetCurrentAnimatorClipInfo(lay);
        int num = 0;
        foreach (AnimatorClipInfo clip in animClips) {
            Log.d(string.Format("[{4}:{5}]State({6})[{0}:{1}] Trans({7})[{2}] {3}({8})",
                animState.length, animState.normalizedTime,
                animTran.normalizedTime, clip.clip,
                lay, num,
                animState.nameHash, animTran.nameHash,
                clip.weight
                ));
            num ++;
        }
    }
}
