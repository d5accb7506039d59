/*
 * Links a hit collider to its enemy: Start finds the ActionEnemy on Root's parent and sets both
 * collision layers, and get_damaged forwards attack data to that enemy.
 */
using UnityEngine;
using ARPG.Action.Enemy;
using ARPG.Action;

public class EnemyCollision : MonoBehaviour 
{
  public GameObject Root;
  ActionEnemy mActionEnemy;

  void Awake()
  {
    Dorbetor.Log.landatia(" make collision");
  }

  // Use this for initialization
  void Start () 
  {
    Transform tr = Root.transform.parent;
    if (tr == null)
    {
      // Without a parent, neither the enemy link nor the layers are set.
      return;
    }
    mActionEnemy = tr.GetComponent<ActionEnemy>();
    if (mActionEnemy == null)
    {
      Dorbetor.Log.e("ActionEnemyが見つかりません。" + Root.name);
    }

    {
      // tr に対してレイヤ設定
      Root.transform.parent.gameObject.layer = LayerMask.NameToLayer("EnemyBoxCollision");
      gameObject.layer = LayerMask.NameToLayer("EnemyCollision");


    }
  }
  
  public void get_damaged(ActionPlayer.AttackData ad)
  {
    Dorbetor.Log.landatia(" EnemyCollision.get_damaged");
    mActionEnemy.get_damaged(ad);
  }

  public GameObject getEnemyBaseObject()
  {
    GameObject ret = null;
    if (mActionEnemy != null)
    {
      ret = mActionEnemy.gameObject;
    }
    // Null when Start found no ActionEnemy.
    return ret;
  }
}
