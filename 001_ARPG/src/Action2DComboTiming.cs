/*
 * Shows one child graphic for the length of one animation clip, then hides everything. show
 * activates the chosen child, restarts the animation and sets a deadline; Update hides the object
 * and all children once the deadline has passed.
 */
using UnityEngine;

public class Action2DComboTiming : MonoBehaviour 
{


    public GameObject[] obj;
    public Animation anim;

    /// <summary>
    /// -1 marks "not yet read", letting show call Awake itself when Awake has not run.
    /// </summary>
    private float length = -1.0f;

    private float time;
    private bool  activated = false;

    void Awake()
    {
        length = anim.clip.length;
    }

    public void show(int id, Vector3 pos)
    {
        // 初期処理
        if( length < 0.0f )
        {
            Awake();
        }
        this.gameObject.SetActive(true);

        // 指定以外を非表示
        for(int i = 0; i < obj.Length; i++)
        {
            obj[i].SetActive( ( i == id ) );
        }

        // 再生
        time = Time.realtimeSinceStartup + length;
        anim.Rewind();
        anim.Play();
        activated = true;

        // 効果音
        if( id == 0 )
        {
            ActionSoundPlayer.get().Play( 166 );
        }
    }

    private void Update()
    {
        // 時間経ったら非表示
        if(activated && Time.realtimeSinceStartup > time )
        {
            this.gameObject.SetActive(false);
            for(int i = 0; i < obj.Length; i++)
            {
                obj[i].SetActive(false);
            }
            activated = false;
        }
    }
}
