/*
 * Records which collider first registered each player, attack and enemy triple; check returns true
 * only when a different collider is already recorded, so the first one wins.
 */
using UnityEngine;
using System.Collections.Generic;

public class AttackColliManager {

  Dictionary<int, Collider> mList = new Dictionary<int, Collider>();

  public void add(int player_unique_id, int player_attack_id, int enemy_unique_id, Collider col)
  {
    // Player 2, attack 5 and enemy 7 give 2005007; attack and enemy ids must stay below 1000 to
    // keep keys distinct.
    int id = player_unique_id * 1000 * 1000+ player_attack_id * 1000+ enemy_unique_id;
    if (mList.ContainsKey(id) == true)
    {
      return;
    }

    mList.Add(id, col);
  }

  public bool check(int player_unique_id, int player_attack_id, int enemy_unique_id, Collider col)
  {
    int id = player_unique_id * 1000 * 1000 + player_attack_id * 1000 + enemy_unique_id;
    if (mList.ContainsKey(id) == false)
    {
      return false;
    }

    if (mList[id] == col)
    {
      return false;
    }

    return true;
  }
}
