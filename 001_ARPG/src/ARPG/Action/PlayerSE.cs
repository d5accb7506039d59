/*
 * Plays one player's sound effects and voices through the shared ActionSoundPlayer, mapping each
 * ID to a sound number in the id table. The Hit entry is replaced per weapon type at construction.
 * Play stays silent while the stored stage differs from ActionMain's current stage. update must
 * run each frame to time footsteps. Static helpers build gendered voice clip names for
 * SoundManager.
 */
using UnityEngine;

namespace ARPG.Action {
	public class PlayerSE {
		private const float max_t = 0.5f;
		public enum ID : int {
			Walk = 0,
			Attack,
			AttackMax,
			Hit,
			Guard,
			Damaged,
			Item,
			Soul,
			DamageFloor,
			Escape,
			SoulMax,
			Hammer,
			HammerMax,
		};
		public enum VoiceID : int {
			Start = 0,
			Sp,
		};
		private ActionSoundPlayer sp;
		private ActionPlayer player;
		private ActionMain main;
		private int stage;
		/// <summary>
		/// Indexed by the ID enum's value, so entries must stay in the enum's order.
		/// </summary>
		private int[] id = new int[] {
			  60, //Walk
			  44, //Attack
			  45, //AttackMax
			   0, //Hit
			  14, //Guard
			   2, //Damaged
			  31, //Item
			  43, //Soul
			   1, //DamageFloor
			 119, //Escape
			  95,  // SoulMax
			  172, // Hammer
			  173, // HammerMax
		};
		private string key;
		private string[] voice;
		private float timer;

		public PlayerSE(ActionPlayer pl, int weapon_id, int weapon_type, ActionMain am) {
			player = pl;
			main = am;
			stage = main.getStage();
			key = pl.getUserId();
			sp = ActionSoundPlayer.get();
			voice = new string[] {
				"voice_dungeon_"+weapon_id,
				"voice_sp_"+weapon_id};
			int[] id_arr = new int[] {
				0,
				25,
				17,
				26
			};
			// weapon_type indexes id_arr, so it must be 0 to 3.
			id[(int)ID.Hit] = id_arr[weapon_type];
		}

		~PlayerSE() {
			Dorbetor.Log.d("PlayerSE destructed.");
		}

		public void setStage(int stg) {
			stage = stg;
		}

		public void Play(ID i, float delay=0, float vol = 1) {
			if (stage != main.getStage()) {
				return;
			}
			sp.Play(id[(int)i], delay, vol);
		}

		public void PlayVoice(VoiceID i) {
			sp.PlayVoice(voice[(int)i], key);
		}

		public static void PlayActionVoice(string name, int rnd_num, int per) {
			// per is a percentage: with per 30, the voice plays only when Random.value is at most
			// 0.3.
			if (Random.value > per*0.01f) {
				return;
			}
			// The int overload excludes the upper bound, so rnd_num 4 yields 1 to 3.
			int num = Random.Range(1, rnd_num);
			string prefix = Singleton<UserStatus>.GetInstance().playerActor.gender == 0 ? "male" : "female";
			SoundManager.GetInstance().PlayAb(
				SoundManager.KEY_VOICE, SoundManager.VOL_VOICE, "voice_action_"+prefix+"_"+name+"_0"+num, false, SoundManager.PlayMode.Force);
		}

		public static void PlayGJVoice(string name, int gender) {
			string prefix = gender == 0 ? "male" : "female";
			SoundManager.GetInstance().PlayAb(
				SoundManager.KEY_VOICE + Time.time, SoundManager.VOL_VOICE, "voice_action_"+prefix+"_"+name+"_01", false, SoundManager.PlayMode.Force);
		}

		public void update() {
			if (ActionMain.Time_realtimeSinceStartup > timer) {
				float next_t = max_t;
				float speed = player.getMoveVector().magnitude;
				if (speed > 0.03f) {
					Play(ID.Walk, 0, 0.35f);
					// Faster movement shortens the step interval: speed 0.2 gives 0.2 seconds,
					// while any speed below 0.08 is clamped to the 0.5 cap.
					next_t = 0.04f/speed;
					if (next_t > max_t) {
						next_t = max_t;
					}
				}
				timer = ActionMain.Time_realtimeSinceStartup + next_t;
			}
		}
	}
}
