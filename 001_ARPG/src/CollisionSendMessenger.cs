using UnityEngine;

public class CollisionSendMessenger : MonoBehaviour {
  public GameObject m_rootPrefab;
  ActionEnemyBullet m_ActionEnemyBullet;

	// Use this for initialization
	void Start () {
    if (m_rootPrefab)
    {
      m_ActionEnemyBullet = m_rootPrefab.GetComponent<ActionEnemyBullet>();
    }
	}
	
	// Update is called once per frame
	void Update () {
	
	}

  void OnTriggerEnter(Collider _c)
  {
    if (m_ActionEnemyBullet)
    {
      m_ActionEnemyBullet.collisionHit(_c);
    }
  }
}
