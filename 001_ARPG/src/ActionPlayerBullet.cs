/*
 * Moves a projectile each frame by a fixed velocity until a deadline passes, then plays an
 * optional end effect and destroys it. fire must run first: it sets velocity, deadline and a
 * trigger collider. Trigger hits on layers 9 or 17 damage the enemy (local player only) and play a
 * hit effect; layer 0 hits, or such hits when skill.type isn't 2, stop the bullet and expire it.
 */
using UnityEngine;

public class ActionPlayerBullet : MonoBehaviour {
	bool nohit;
	Vector3 vec;
	float timer;
	ActionMain main;
	ActionPlayer player;
	ActionPlayer.AttackData data;
	ARPG.Action.MagicParam skill;
	ARPG.Action.DataManager dtm;
	bool exploded;
	bool local;

	void Awake() {
		nohit = true;
		timer = ActionMain.Time_realtimeSinceStartup + 10.0f;
		main = ActionMain.getInstance();
		dtm = ARPG.Action.DataManager.get();
	}

	void Start() {
		gameObject.layer = 14;
	}

	void Update() {
		if (nohit) {
			transform.position += vec * main.getDeltaTime();
		}
		if (ActionMain.Time_realtimeSinceStartup > timer) {
			// The exploded flag makes this a no-op if a hit effect already played.
			if (skill.effect3 > 0) {
				explode(skill.effect3);
			}
			Destroy(gameObject);
		}
	}

	public void fire(ActionPlayer.AttackData d, Vector3 v, ActionPlayer ap, float range, bool enable_under = false) {
		data = d;
		local = d.player.isLocalPlayer();
		skill = d.skill;
		player = ap;
		vec = v * skill.data;
		// Speed is skill.data, so lifetime is range over speed; for example, a range of 20 at
		// speed 10 gives 2 seconds.
		timer = ActionMain.Time_realtimeSinceStartup + range / skill.data;
		if (!enable_under && vec.y < 0) {
			vec.y = 0;
		}
		if (GetComponent<Rigidbody>() == null) {
			SphereCollider c = gameObject.AddComponent<SphereCollider>();
			c.isTrigger = true;
			Rigidbody r = gameObject.AddComponent<Rigidbody>();
			r.useGravity = false;
		}
	}

	private void explode(int e) {
		if (exploded) return;
		exploded = true;
		if (e > 0) {
			GameObject g = dtm.PlayLoadedEffect(e, null, transform.position, transform.rotation, null, true, -1f);
			if (local && skill.type == 3) {
				g.AddComponent<ActionBombExplode>().set(data);
			}
		}
	}

	void OnTriggerEnter(Collider c) {
		GameObject col = c.gameObject;
		int l = col.layer;
		bool out_range = false;
		Vector3 b = transform.position;
		if (l == 9 || l == 17) {
			if (local) {
				Vector3 v = (c.transform.position - b).normalized;
				v.y = 0;
				data.vec = v;
				data.collider = c;
				Dorbetor.Log.landatia(" ActionPlayerBullet.OnTriggerEnter");
				ActionEnemy e = c.GetComponent<ActionEnemy>();
				if (e == null) {
					EnemyCollision ec = c.GetComponent<EnemyCollision>();
					if (ec != null) {
						e = ec.getEnemyBaseObject().GetComponent<ActionEnemy>();
					}
				}
				if (e != null) {
					e.get_damaged(data);
				}
			}
			explode(skill.effect2);
			if (skill.type != 2) {
				out_range = true;
			} else {
				// Clearing the flag lets a type 2 bullet pass through and play its hit effect
				// again on each target.
				exploded = false;
			}
		} else if (l == 0) {
			out_range = true;
		}
		if (out_range) {
			nohit = false;
			timer = ActionMain.Time_realtimeSinceStartup;
		}
	}
}
