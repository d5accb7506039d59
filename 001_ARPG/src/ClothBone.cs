/*
 * Makes a bone trail behind its own motion each frame after animation, like paper, cloth or steel
 * hanging from a body. The inspector-set type, or a later init call, picks one of two strategies,
 * and LateUpdate then hands the component to it every frame. Hard re-aims the bone's rotation
 * along the direction it just moved from, pulled down by a weight and eased back toward its
 * starting pose; the W_ types also clamp how far it may turn and twist. Bit instead keeps its own
 * smoothed position that circles the parent on the parent's lagging yaw and bobs slightly up and
 * down.
 */
using UnityEngine;

public class ClothBone : MonoBehaviour {
	private UpdateBase mUpdate = null;
	public TYPE init_type = TYPE.INVALID;

	void Start () {
		if(TYPE.INVALID != init_type ) {
			init(init_type);
		}
	}
	public void init(TYPE type) {
		switch(type) {
		// Plain types pass is_lock false, so w becomes the return-to-rest rate and weight stays
		// 0.01; W_ and G_ types make w the downward weight with rate left at 0.01, and only W_
		// keeps both locks on so the angle clamps run.
		case TYPE.PAPER		: mUpdate = new Hard(0.05f,false,true);		break;
		case TYPE.CLOTH		: mUpdate = new Hard(0.1f,false,true);			break;
		case TYPE.STEEL		: mUpdate = new Hard(0.4f,false,true);			break;
		case TYPE.W_PAPER	: mUpdate = new Hard(0.05f,true,true);		break;
		case TYPE.W_CLOTH	: mUpdate = new Hard(0.1f,true,true);			break;
		case TYPE.W_STEEL	: mUpdate = new Hard(0.2f,true,true);			break;
		case TYPE.G_PAPER	: mUpdate = new Hard(0.05f,true,false);		break;
		case TYPE.G_CLOTH	: mUpdate = new Hard(0.1f,true,false);			break;
		case TYPE.G_STEEL	: mUpdate = new Hard(0.2f,true,false);			break;
		case TYPE.B_PAPER	: mUpdate = new Bit(0.02f);				break;
		case TYPE.B_CLOTH	: mUpdate = new Bit(0.05f);				break;
		case TYPE.B_STEEL	: mUpdate = new Bit(0.1f);				break;
		default : break;
		}
		init_type = type;
	}


	/// <summary>
	/// LateUpdate runs after animation has posed the bone, so the strategy reacts to this frame's
	/// final pose.
	/// </summary>
	private void LateUpdate () {
		if( null==mUpdate ) {
			return;
		}
		mUpdate.update( this );
	}

	public enum TYPE {
		PAPER,
		CLOTH,
		STEEL,
		W_PAPER,
		W_CLOTH,
		W_STEEL,
		G_PAPER,
		G_CLOTH,
		G_STEEL,
		B_PAPER,
		B_CLOTH,
		B_STEEL,
		INVALID,
	};
	private interface UpdateBase {
		void update( MonoBehaviour tgt );
	}
	private class Hard : UpdateBase {
		public float rate = 0.01f;
		public float rate2 = 12f;
		public float weight = 0.01f;
		private bool init = false;
		private bool mIsLock = true;
		private bool mIsGLock = true;

		private Vector3 mInitE;
		private Vector3 mPreE;
		private Vector3 mPrePos = new Vector3( );
		private Quaternion mInitQ = new Quaternion();
		private Quaternion mPreQ = new Quaternion();

		public Hard( float w, bool is_lock=true , bool is_glock=true ) {
			mIsLock = is_lock; 
			if( is_lock ) {
				weight = w;
			}
			else {
				rate = w;
			}
			mIsGLock = is_glock;

		}

		/// <summary>
		/// The first call only records the rest pose; every later call needs the previous frame's
		/// position and rotation stored at the end.
		/// </summary>
		public void update( MonoBehaviour tgt )  {
			if( init ) {
				// Points back along the movement with y lowered by weight; its squared length col
				// sets how strongly this frame turns the bone.
				Vector3 pos = mPrePos - tgt.transform.position;
				pos.y -= weight;
				float col = pos.x * pos.x + pos.y * pos.y + pos.z*pos.z;
				tgt.transform.localRotation = new Quaternion(mInitQ.x,mInitQ.y,mInitQ.z,mInitQ.w);
				Vector3 up = tgt.transform.TransformVector( new Vector3( 0 , 1 , 0 ) ) - tgt.transform.position;
				tgt.transform.rotation = Quaternion.LookRotation(pos,up);
				tgt.transform.localEulerAngles = new Vector3(tgt.transform.localEulerAngles.x,tgt.transform.localEulerAngles.y,mInitE.z);
				adjustTurn( tgt );
				Quaternion tq = new Quaternion(tgt.transform.localRotation.x,tgt.transform.localRotation.y,tgt.transform.localRotation.z,tgt.transform.localRotation.w);
				// Restores last frame's world rotation so the Slerps start from it: rate2*col
				// (Slerp clamps it to 1) moves toward the aimed pose, then rate pulls back toward
				// the rest pose.
				tgt.transform.rotation = mPreQ;
				tgt.transform.localRotation = Quaternion.Slerp( Quaternion.Slerp( tgt.transform.localRotation, tq, rate2*col ), mInitQ, rate );
				adjustLock( tgt );
			}
			else {
				init = true;
				Quaternion nq = tgt.transform.localRotation;
				mInitQ = new Quaternion(nq.x,nq.y,nq.z,nq.w);
				mInitE = tgt.transform.localEulerAngles;
			}

			mPrePos = tgt.transform.position;
			mPreQ = new Quaternion(tgt.transform.rotation.x,tgt.transform.rotation.y,tgt.transform.rotation.z,tgt.transform.rotation.w);
			mPreE = new Vector3(tgt.transform.eulerAngles.x,tgt.transform.eulerAngles.y,tgt.transform.eulerAngles.z);
		}
		private void adjustTurn( MonoBehaviour tgt ) {
			// Runs only for W_ types, where both locks are on.
			if( false == mIsLock || false == mIsGLock ) {
				return;
			}
			bool is_adjust = false;

			float x = tgt.transform.localEulerAngles.x;
			x -= mInitE.x;
			while(180.0f < x) {
				x -= 360.0f;
			}
			while(-180.0f > x) {
				x += 360.0f;
			}

			float y = tgt.transform.localEulerAngles.y;
			y -= mInitE.y;
			while(180.0f < y) {
				y -= 360.0f;
			}
			while(-180.0f > y) {
				y += 360.0f;
			}



			Vector3 ne = new Vector3( 0,0,0 );
			int x_c =0;
			int y_c =0;
			int z_c =0;

			// Yaw is kept within 15 degrees of rest, e.g. a yaw 40 above rest becomes rest+15;
			// past 90 the pitch sign is flipped before pitch is clamped to between 90 below and 30
			// above rest.
			if( -15 > y ) {
				y_c++;
				ne.y += mInitE.y - 15;
				is_adjust= true;
				if(-90 > y ) {
					x *= -1;
				}
			}
			else if( 15 < y ) {
				y_c++;
				ne.y += mInitE.y + 15;
				is_adjust= true;
				if(90 < y ) {
					x *= -1;
				}
			}

			if(-90 > x ) {
				ne.x += mInitE.x - 90;
				x_c++;
				is_adjust= true;
			}
			else if(30 < x ) {
				ne.x += mInitE.x + 30;
				x_c++;
				is_adjust= true;
			}

			if( is_adjust ) {
				// Axes not clamped keep their current angle, and z is never clamped here, since
				// z_c stays 0.
				ne.x = (0<x_c ? ne.x/x_c : tgt.transform.localEulerAngles.x);
				ne.y = (0<y_c ? ne.y/y_c : tgt.transform.localEulerAngles.y);
				ne.z = (0<z_c ? ne.z/z_c : tgt.transform.localEulerAngles.z);
				tgt.transform.localEulerAngles = ne;
			}
		}
		private void adjustLock( MonoBehaviour tgt ) {
			if( false == mIsLock || false == mIsGLock ) {
				return;
			}
			Vector3 ne = tgt.transform.localEulerAngles;
			ne.z -= mInitE.z ;
			while(180.0f < ne.z ) {
				ne.z -= 360.0f;
			}
			while(-180.0f > ne.z ) {
				ne.z += 360.0f;
			}
			// Twist limit is 85/max(weight*20,1) degrees: W_PAPER 85, W_CLOTH 42.5, W_STEEL 21.25.
			float dir = weight*20;
			if( dir < 1) {
				dir = 1;
			}
			dir = 85/dir;
			if( ne.z < -dir) {
				ne.z = -dir;
			}
			if( ne.z > dir ) {
				ne.z = dir;
			}
			ne.z += mInitE.z ;
			tgt.transform.localEulerAngles = ne;
		}
	}
	private class Bit : UpdateBase {
		private float mRate;
		private float mBaseTop;
		private float mBaseLen = 1;//長さ
		private float mNowRotY;
		private Vector3 mNowPos = new Vector3();
		private Vector3 mBaseRote;
		private float mRubber;//ゴムみたいな
		private float mRspd;//ゴムみたいな速度
		private float mRmax = 0.01f;//ゴムの幅の最大
		private float mRapd = 0.00001f;//ゴムの幅の最大の変化速度
		private bool mIsUp = true;//初速度の変化
		private bool mIsInit = true;

		public Bit( float w ) {
			mRate = w;
		}
		public void update( MonoBehaviour tgt ) {
			Transform c = tgt.transform;
			// Stored lengths are divided by the mean world scale and multiplied back each frame; a
			// non-positive scale skips the frame. The transform is expected to have a parent.
			float scale = (c.lossyScale.x+c.lossyScale.y+c.lossyScale.z)/3;
			if( 0 < scale ) {
				if( mIsInit ) {
					Vector3 dif = c.position - c.parent.position;
					mNowPos = c.position;
					mBaseTop = dif.y/scale;
					mBaseLen = dif.magnitude/scale;
					mBaseRote = c.eulerAngles-c.parent.eulerAngles;
					mNowRotY = c.parent.eulerAngles.y;
					mIsInit = false;
					mRubber = (mRmax);
				}
				else {
					// mRubber swings around zero: mRspd gains mRapd toward zero each frame, capped
					// at ±mRmax, giving a small vertical bob.
					mRspd += (mIsUp ? mRapd : -mRapd);
					if( mRspd < (-mRmax)) {
						mRspd = (-mRmax);
					}
					if( mRspd > (mRmax)) {
						mRspd = (mRmax);
					}
					mRubber += mRspd;
					if( mRubber < 0) {
						mIsUp = true;
					}
					if( mRubber > 0) {
						mIsUp = false;
					}
					float tr = c.parent.eulerAngles.y;
					// Unwraps the parent yaw within 180 of the smoothed yaw before easing, e.g.
					// smoothed 350, parent 10, mRate 0.05: tr is 370 and the result is 351.
					while(mNowRotY+180 < tr) {
						tr -= 360 ;
					}
					while(mNowRotY-180 > tr) {
						tr += 360;
					}
					mNowRotY = mNowRotY*(1-mRate) + tr*mRate;
					tr = mNowRotY*Mathf.PI/180;

					Vector3 mNowBPos = new Vector3();
					mNowBPos.y = (mBaseTop*scale + mRubber);
					mNowBPos.z = Mathf.Cos(tr)*mBaseLen*scale;
					mNowBPos.x = Mathf.Sin(tr)*mBaseLen*scale;

					mNowBPos += c.parent.position;
					// The blend factor grows with squared distance from the target, e.g. 0.1 when
					// already there at mRate 0.05, and is capped at 0.9 so the bone never snaps
					// fully onto it.
					float dr = (mRate*(((mNowPos-mNowBPos).sqrMagnitude/mBaseLen)+1))*2;
					if(dr>(0.9f)) {
						dr = 0.9f;
					}
					mNowPos = mNowPos*(1-dr) + mNowBPos*dr;
					
					Vector3 aa = c.parent.eulerAngles;
					c.eulerAngles = new Vector3(aa.x+mBaseRote.x,mNowRotY+mBaseRote.y,aa.z+mBaseRote.z);
				}
				c.position = mNowPos;
			}
		}
	}
}
