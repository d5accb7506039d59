/*
 * A warp point waits for its assigned stage, then turns on its effect, registers its position with
 * the 2D UI and opens two seconds later. While it is open, the local living player is warped, and
 * the zone is then destroyed. setTimer sets the stage and a time limit; zones for a passed stage
 * remove themselves.
 */
using UnityEngine;

public class WarpZone : MonoBehaviour
{
	UnityEngine.Vector3	pos;
	float	r2;
	float	timer;
    ActionMain game;
	int	stage;
	bool	activated;
	bool	open;
	GameObject	effect;
    bool mZeroEnemy;

	// Use this for initialization
	void Start()
	{
		pos = transform.position;
		// The radius is squared once so Update can compare against sqrMagnitude; an x scale of 2
		// gives r = 5 and r2 = 25.
		float	r = transform.localScale.x * 2.5f;
		r2 = r * r;
        game = ActionMain.getInstance();
		activated = false;
		open = false;
		effect = transform.GetChild(0).gameObject;
		effect.SetActive(activated);
        tag = "WarpZone";
	}
	
	// Update is called once per frame
	void Update()
	{
		if (game == null) {
			Destroy(gameObject);
			return;
		}
		int	s = game.getStage();
		if (s > stage) {
			Destroy(gameObject);
			return;
		}
		if (!activated) {
			if (s == stage) {
				activated = true;
				effect.SetActive(activated);
                Action2D.get().setWarpZone(transform.position);
                Invoke("lookWarpZone", 1.0f);
				Invoke("delayStart", 2.0f);
			} else {
				return;
			}
		}
		if (!open) {
			return;
		}	
		GameObject	o = game.getPlayer();
		global::ActionPlayer	p = o.GetComponent<global::ActionPlayer>();
		if (p.isMyPlayer() && !p.isDead()) {
			// Before the time limit, the real distance is checked. After it, -1 always passes, so
			// the player is warped from anywhere.
			float	rr = Time.realtimeSinceStartup > timer ? -1.0f : (pos - p.transform.position).sqrMagnitude;
			// Destroyed only when warp succeeds; otherwise the check repeats next frame.
			if (rr < r2 && p.warp(0.5f, 0.0f)) {
				Destroy(gameObject);
			}
		}
		
	}

	void lookWarpZone()
	{
        int enemy = ActionMain.getInstance().getEnemies(-1).Count;
        // One second after activation, the camera looks at the zone, but only when the zero-enemy
        // flag is set and no enemies remain.
        if (mZeroEnemy && enemy == 0)
        {
            ActionCamera.getInstance().lookWarpZone(false);
        }
    }


	void delayStart()
	{
        open = true;
        ActionSoundPlayer.get().Play(64, 0f);

        Shader bkShader;
		Shader punchShader;

		//背景のみ抽出処理変更 UP
		bkShader = Shader.Find("ARPG/Stage/[Transparent]/Lightmap-Unlit + Wind (Asset)");
		punchShader = Shader.Find("ARPG/Stage/[Transparent]/Lightmap-Unlit + Wind-Punch (Asset)");
		GameObject[] gameObjects = GameObject.FindObjectsOfType<GameObject>();
		
		foreach (var gameObject in gameObjects)
		{
			// Only Stage-layer renderers whose shader name matches the background shader are
			// switched to the punch variant.
			if(gameObject.layer == LayerMask.NameToLayer ("Stage"))
			{
				//ステージでのみShaderの切り替えを行う
				Renderer renderer = gameObject.GetComponent<Renderer>();
				if (renderer != null)
					if (renderer.material != null)
						if (renderer.material.shader != null)
							if (bkShader != null)
								if (renderer.material.shader.name == bkShader.name)
								{
									renderer.material.shader = punchShader;
									Dorbetor.Log.d("Shader Change -> " + renderer.material.shader.name);
								}
			}
		}
		//背景のみ抽出処理変更 DOWN
	}

	public void setTimer(float t, int s)
	{
		timer = Time.realtimeSinceStartup + t;
		stage = s;
		// Clears the start delay of every particle system on this object and all its descendants
		// 1.8 s later.
		Invoke ("resetDelayAll", 1.8f);
	}

	public void setZeroEnemy(bool zero_enemy){
		mZeroEnemy = zero_enemy;
	}

	void resetDelayAll()
	{
		resetDelayChildren(gameObject);
	}
	
	void resetDelayChildren(GameObject o)
	{
		resetDelay(o);
		Transform t = o.transform;
		int	ccount = t.childCount;
		for (int i = 0; i < ccount; i++) {
			resetDelayChildren(t.GetChild(i).gameObject);
		}
	}
	
	void resetDelay(GameObject o)
	{
		ParticleSystem p = o.GetComponent<ParticleSystem>();
		if (p != null) {
			p.startDelay = 0;
		}
	}
}
