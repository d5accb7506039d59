/*
 * Drives a dropped treasure chest from spawn to pickup. Start either launches it upward with spin
 * (enemy drops) or treats it as already resting. Update then waits for the launch apex, scans the
 * stage's players for one within range, and on pickup reports the treasure to ActionMain and flies
 * the chest toward that player. Once the chest is close it speeds up, turns to an angle taken from
 * the camera and gets a one-second ActionTimerObject.
 */
using UnityEngine;

using System.Collections.Generic;
using ARPG.Action;
using Define = ARPG.Action.Define;

public class ActionTreasureBox : MonoBehaviour
{
  Transform player = null;
  bool landed = false;

  public ARPG.Action.Define.TreasureRank rank;
  public long gacha_id;
  int target;

  void Awake()
  {
    // Physics parts are added only when the object has no Rigidbody; Update relies on both being
    // present.
    if (GetComponent<Rigidbody>() == null)
    {
      gameObject.AddComponent<BoxCollider>();
      gameObject.AddComponent<Rigidbody>();
    }
  }
  ActionMain main;

  /// <summary>
  /// Reads the gacha id, rank and target from d[0], d[1] and d[2]; a negative target marks an enemy
  /// drop whose pickup range is unlimited.
  /// </summary>
  void setGacha(long[] d)
  {
    gacha_id = d[0];
    rank = (ARPG.Action.Define.TreasureRank)(int)(d[1]);
    target = (int)d[2];
    if (target < 0)
    {
      enemy = true;

      distance = float.MaxValue;;
    }
  
  }


  public bool enemy = false;

	// Use this for initialization
	void Start () {
    if (enemy == true)
    {
      GetComponent<Rigidbody>().AddForce(0, 350, 0);
      GetComponent<Rigidbody>().angularVelocity = new Vector3(0, 10, 0);
    }
    else
    {
      // A non-enemy chest skips the launch and can be collected from the first Update.
      jumping = false;
      landed = true;
    }
    main = ActionMain.getInstance();
    if (main == null)
    {
      GameObject.Destroy(this);
      return;
    }

    stage = main.getStage();

    int se=3;

    if (rank == Define.TreasureRank.SR || rank == Define.TreasureRank.SSR)
    {
      DataManager.get().PlayEffect(210, transform);
      se=4;
    }

    ActionSoundPlayer.get().Play(se, 0.0f);
	}

  float distance = 4.0f;

    bool jumping=true;
    bool unget = true;

  float speed = 0.1f;

  int stage = -1;

  void Update () {
    if (player == null)
    {
      if (jumping == true)
      {
        // Falling means the launch apex has passed, so the collider is switched back on.
        if (GetComponent<Rigidbody>().velocity.y < 0)
        {
          jumping = false;
          GetComponent<Collider>().enabled = true;
        }
      }
      else
      {
        //飛んでいるとき
        if (landed == false)
        {
          // Upward velocity after the fall means a bounce, so the chest now counts as landed.
          if (GetComponent<Rigidbody>().velocity.y > 0)
          {
            landed = true;
            speed = 0.15f;
          }
        }

        float min = distance;
        Vector3 pos = this.transform.position;
        List<ActionPlayer> lp = main.getPlayers(stage);
        for (int i = 0; i < lp.Count; ++i)
        {
          ActionPlayer ap = lp[i];
          if (ap == null)
          {
            continue;
          }
          if (ap.isValid(stage) == false)
          {
            continue;
          }
          Transform t = ap.transform;
          if (t == null)
          {
            continue;
          }

          float d = Vector3.Distance(pos, t.position);
          // Takes the first valid player inside the range, not necessarily the nearest, because
          // the loop breaks on the first match.
          if (d < min)
          {
            this.player = t;
            min = d;
            GetComponent<Collider>().enabled = false;
            jumping = true;
            // A positive target also activates a gimmick in the current stage over RPC; zero does
            // nothing here.
            if (target > 0)
            {
              ActionRPC.getInstance().activateGimmick(target, main.getStage());
            }
            // Only a chest that has landed is pushed toward the player, with an upward push of
            // 300.
            if (landed == true)
            {
              Vector3 force = t.position - pos;
              force.y = 300;
              GetComponent<Rigidbody>().AddForce(force);
            }

            ActionSoundPlayer.get().Play(13, 0.0f);


            ActionPlayer ap2 = player.GetComponent<ActionPlayer>();

            bool isMy=ap2.isMyPlayer();

            main.getTreasure(gacha_id,rank,isMy);

            break;
          }
	      }


      }
    }
    else
    {
      if (jumping == true)
      {
        if (GetComponent<Rigidbody>().velocity.y < 0)
        {
          jumping = false;
          GetComponent<Rigidbody>().isKinematic = true;
          GetComponent<Rigidbody>().useGravity = false;
          GetComponent<Collider>().enabled = false;
        }
      }
      else
      {
        Vector3 ppos = player.position;
        ppos.y += 2.0f;
        Vector3 dist = ppos - transform.position;
        // Moves a fixed fraction of the remaining gap each frame, so the approach slows near the
        // point 2 units above the player: with speed 0.15, a 10-unit gap becomes 8.5.
        transform.position += dist * speed;

        // unget makes the arrival effects run only once.
        if (unget == true)
        {
          if (dist.magnitude < 2.0f)
          {
            speed = 0.6f;
            gameObject.AddComponent<ActionTimerObject>().timer = 1.0f;

            float ry = ActionCamera.getInstance().getCamera().transform.rotation.eulerAngles.y;
            ry += 30;
            transform.rotation = Quaternion.Euler(0, ry, 0);

            unget = false;

            if (rank == Define.TreasureRank.SR || rank == Define.TreasureRank.SSR)
            {
              DataManager.get().PlayEffect(211, transform);
            }

            ActionSoundPlayer.get().Play(4, 1.0f);
            ActionSoundPlayer.get().Play("sys_point_up01", 2, 1.0f);
          }
        }
      }
    }
  }

}
