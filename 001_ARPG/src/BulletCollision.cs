using UnityEngine;

public class BulletCollision : MonoBehaviour
{
  public GameObject Root;
  public ActionEnemyBullet mActionEnemyBullet;

  // Use this for initialization
  void Start()
  {

  }

  /// <summary>
  /// 外部から対象オブジェクト設定
  /// </summary>
  public void setRoot(GameObject _root)
  {
    Root = _root;
  }

  // Update is called once per frame
  void Update()
  {

  }

  void OnTriggerEnter(Collider _c)
  {
    collisionHit(_c);
  }

  void OnTriggerStay(Collider _c)
  {
    collisionHit(_c);
  }

  /// <summary>
  /// 当たり判定にコリジョンが入ったかどうか
  /// </summary>
  public void collisionHit(Collider _c)
  {
    mActionEnemyBullet.collisionHit(_c);
  }
}
