/*
 * Gathers the numbered hit-box children ac0, ac1, … under a transform and makes each one a
 * kinematic trigger on the given layer, inactive at first, reporting OnTriggerEnter to one
 * callback. Later calls turn them on or off as a group or by index. Data pairs each object with
 * its optional Animation, so enabling also plays that animation. setScale resizes only the first
 * hit box and, for Sword or Hammer, moves it along local x; default_scale keeps the size that
 * resetScale restores.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ARPG.Action
{
	public class AttackCollision
	{
		/// <summary>
		/// One entry per ac child found, in index order; the indices passed to setActive refer to
		/// this order.
		/// </summary>
		Data[] cols;

		public enum Offset
		{
			None,
			Sword,  // 剣攻撃
			Hammer, // ハンマー攻撃
		}

		Offset offset;

		/// <summary>
		/// Trigger of the last ac child found; resetActive gives the new callback to this one only.
		/// </summary>
		ActionCollisionTrigger act;

		/// <summary>
		/// t配下のac0〜acn（当たり判定データ）を使った衝突データを作成します
		/// </summary>
		/// <param name="t">Transform.</param>
		/// <param name="c">Callback.</param>
		/// <param name="layer_id">Layer identifier.</param>
		/// <param name="ofst">Offset.</param>
		public AttackCollision( Transform t, ActionCollisionTrigger.Callback c, Layer.ID layer_id, Offset ofst = Offset.None )
		{
			this.offset = ofst;
			List<GameObject> col_list = new List<GameObject >();
			int i = 0;
			// The search stops at the first missing index, so ac0, ac1, ac3 gives two hit boxes.
			while( true ) {
				string s = string.Format( "ac{0}", i );
				Transform a = global::Utility.FindChild( t, s );
				if( a != null ) {
					GameObject o = a.gameObject;
					o.layer = (int)layer_id;
					// Each child must have a Rigidbody; kinematic stops physics from moving it
					// while it still raises trigger events.
					Rigidbody body = o.GetComponent<Rigidbody>();
					body.isKinematic = true;
					o.SetActive( false );
					ActionCollisionTrigger act = o.GetComponent<ActionCollisionTrigger>();
					if (act == null) {
						act = o.AddComponent<ActionCollisionTrigger>();
					}
					act.setCallback(c,ActionCollisionTrigger.Event.Enter);
					this.act = act;
					col_list.Add( o );
					i++;
				}
				else {
					break;
				}
			}
			int num  = col_list.Count;
			cols = new Data[ num ];
			i = 0;
			for( ; i < num; i++ ) {
				GameObject o = col_list[i];
				Animation anim = o.GetComponent<Animation>();
				cols[i] = new Data( o, anim );
			}
		}

		/// <summary>
		/// 当たり判定の有効化／無効化。
		/// </summary>
		/// <param name="flg">If set to <c>true</c> flg.</param>
		/// <param name="collision">衝突リスト（指定しなければ全有効化）</param>
		/// <param name="seq">衝突順（-1なら全て）。collisionと組み合わせます</param>
		public void setActive( bool flg, List<int> collision = null, int seq = -1 )
		{
			if( collision != null ) {
				// A bad index is logged and skipped, and the loop goes on with the remaining
				// indices.
				if( seq < 0 ) {
					foreach( int i in collision ) {
						
						try{
						cols[i].SetActive (flg);
						}catch(System.Exception exc){
								Dorbetor.Log.e("cols[]の配列(ac xx)以上のcollisionIDが指定されたらエラーArray index is out of range.");
								Dorbetor.Log.e(exc.Message);
						}
					}
				}
				else {
					// seq picks one entry of collision: for collision {2,0} and seq 1, only
					// cols[0] changes.
					try{
					int i = collision[ seq ];
					cols[i].SetActive( flg );
					}catch(System.Exception exc){
							Dorbetor.Log.e("cols[]の配列(ac xx)以上のcollisionIDが指定されたらエラーArray index is out of range.");
							Dorbetor.Log.e(exc.Message);
					}
				}
			}
			else {
				if( cols != null ) {
					foreach( Data d in cols ) {
						d.SetActive( flg );
					}
				}
			}
		}
		public void resetActive(bool flg, ActionCollisionTrigger.Callback c )
		{
			act.setCallback ( c,ActionCollisionTrigger.Event.Enter);
			this.setActive (flg);
		}
		/// <summary>
		/// ハンマーの当たり判定サイズを変更。大きいと説明がわかりやすいと思う
		/// </summary>
		/// <param name="scale">Scale.</param>
		public void setScale(Vector3 scale)
		{
			Transform transform = cols[0].obj.transform;
			transform.localScale = scale;
			// Sword with scale.y 1 gives 0.5 - 1.5 = -1.0; Hammer with scale.x 1 gives -0.2 - 1.2
			// = -1.4, while exactly 1.2 uses -1.8 in place of the formula's -1.64.
			if( this.offset != Offset.None ) {
				Vector3 pos = transform.localPosition;
				if( this.offset == Offset.Sword ) {
					pos.x = 0.5f + -1.5f * scale.y;
				}else if( this.offset == Offset.Hammer ) {
					if(scale.x == 1.2f) {
						pos.x = -1.8f;
					}else{
						pos.x = -0.2f + -1.2f * scale.x;
					}
				}
				transform.localPosition = pos;
			}
		}

		private Vector3 default_scale = Vector3.one;

		/// <summary>
		/// Stores the scale that resetScale applies again later, and applies it at once.
		/// </summary>
		public void setDefaultScale(Vector3 scale)
		{
			this.default_scale = scale;
			resetScale();
		}

		public void resetScale()
		{
			setScale( default_scale );
		}

		private void OnDestroy()
		{
			Dorbetor.Log.d("Destroy");
		}

		class Data
		{
			public GameObject obj;
			Animation anim;

			public Data( GameObject o, Animation a )
			{
				obj = o;
				anim = a;
			}

			public void SetActive( bool flg )
			{
				// Play runs on both enable and disable whenever an Animation is present.
				obj.SetActive( flg );
				if( anim != null ) {
					anim.Play();
				}
			}
		}

	}

}
