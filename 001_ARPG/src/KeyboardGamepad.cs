/*
 * Routes gamepad buttons to the newest registered Event and keeps per-view sets of UI colliders
 * switched on or off. Events form a stack, and Step fires only the top event's callbacks, telling
 * a short Select press from one held over 0.5 s. Each ViewIds value indexes one
 * ColliderController, and starting a view disables the current view's colliders and enables the
 * new one's. Enable and disable requests are queued in mIdxEnableds and applied at the start of
 * the next Step, which also re-enables colliders once a recovery time passes. All state is static,
 * so every caller shares one event stack and one current view.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class KeyboardGamepad
{
	/// <summary>
	/// Each value indexes mClliderSet. Max both sizes that array and marks "no view", so most
	/// methods return early on it.
	/// </summary>
	public enum ViewIds
	{
		MY_ROOM_EQ_WAREHOUSE_START = 0,					//!< 装備倉庫
		MY_ROOM_EQ_WAREHOUSE_CONFIRM_START,				//!< 取り出し確認
		MY_ROOM_EQ_RECOMMEND_START,						//!< 装備おすすめ
		MY_ROOM_EQ_SEL_START,							//!< 装備一覧/ステータス
		MY_ROOM_ITEM_SEL_START,							//!< アイテム一覧
		MY_ROOM_ITEM_WAREHOUSE_CONFIRM_START,			//!< 取り出し確認
		MY_ROOM_ITEM_WAREHOUSE_START,					//!< アイテム倉庫
		BLACKSMITH_ADDON_START,							//!< 拡張
		MY_ROOM_EQ_CHANGE_INFO_START,					//!< 変更情報
		MY_ROOM_EQ_START,								//!< 装備
		MY_ROOM_ITEM_START,								//!< アイテム
		BLACKSMITH_EVO_START,							//!< 進化
		FACTORY_CREATING_START,							//!< アイテム生産中
		FACTORY_LIST_START,								//!< アイテム生産一覧
		FACTORY_EXPANDING_START,						//!< 拡張
		MENU_START,										//!< 一般
		BLACKSMITH_SUB_MENU_START,						//!< 鍛冶サブメニュー
		SHOP_SUB_MENU_START,							//!< ショップサブメニュー
		SHOP_LIST_START,								//!< ショップ一覧
		SHOP_INFO_START,								//!< ショップinfo
		HOME_SUB_MENU_START,							//!< ホームサブメニュー
		DUNGEON_SUB_MENU_START,							//!< ダンジョンサブメニュー
		MENU_SUB_MENU_START,							//!< 一般のサブメニュー
		FACTORY_INFO_START,								//!< アイテム生産情報
		MISSION_INFO_START,								//!< ミッションinfo
		MISSION_LIST_START,								//!< ミッション一覧
		BLACKSMITH_CARD_SEL_START,						//!< カードメニュー一覧
		SORT_START,										//!< ソートUI
		BLACKSMITH_TRAIN_START,							//!< 錬成UI
		PRESENTBOX_START,								//!< プレゼントボックスUI
		MENU_MSG_SETTING,								//!< メッセージ通知設定ページ
		MENU_ACC_TRANSFER,								//!< 引き継ぎ設定ページ
		MENU_LINE,										//!< LINE連携ページ
		MENU_USER_INFO,									//!< ユーザーネーム設定ページ
		GACHA_TOP,										//!< ガチャトップ
		GACHA_ANIME,									//!< ガチャアニメーション
		MAP_AREA_SEL_START,								//!< マップ選択
		MAP_CATEGORY_SEL_START,							//!< ダンジョンカテゴリ選択
		MAP_DUNGEON_SEL_START,							//!< ダンジョン選択
		MAP_DUNGEON_INFO_START,							//!< ダンジョン選択：能力情報一覧
		MAP_DUNGEON_INFO_SUBJUGATOR,					//!< ダンジョン選択：対討伐者
		MAP_FRIEND_SEL_START,							//!< 助っ人選択
		MAP_GHOST_SEL_START,							//!< ゴースト選択
		MAP_EVENT_TOP,									//!< イベント選択
		MAP_EVENT_RANKING,								//!< イベント選択:ランキング
		FRND_COMMON_FRND_LIST,							//!< 設定したフレンドリスト
		FRND_COMMON_LINE_FRND_LIST,						//!< LINEと同期したフレンドリスト
		FRND_SEARCH,									//!< 友人登録（ユーザーネーム検索）
		FRND_SEARCH_RSLT,								//!< 友人登録（ユーザーネーム検索結果表示）

		CROOM_LIST,										//!< クランルーム一覧
		CROOM_CHATTING,									//!< クランルームチャット
		CROOM_FRND_SEL,									//!< クランルーム参加フレンド選択
		CROOM_ROOMNAME,									//!< クランルーム部屋名変更

		EQ_SET_SWITCH_START,							//!< 装備セット切り替えポップアップ
		COMMON_WINDOW,                                  //!< リスト付きポップアップ

		Max
	}

	public class Event
	{
		/// <summary>
		/// mSelectBtnCb fires on a short Select press (released within 0.5 s), mSelectBtnDelayCb
		/// once when Select is held past 0.5 s, mStartBtnCb on Start release, and mAnyKeyCb on any
		/// key-down. Null fields are skipped.
		/// </summary>
		public PhyBtnDlg mSelectBtnCb = null;
		public PhyBtnDlg mSelectBtnDelayCb = null;
		public PhyBtnDlg mStartBtnCb = null;
		public PhyBtnDlg mAnyKeyCb = null;
		public delegate void PhyBtnDlg();

		/// <summary>
		/// Builds a "Type.Method" label from the callback; for example, a handler OnSelect declared
		/// in class ShopView gives "ShopView.OnSelect". It is null when no callback is set and is
		/// used in the push, set and remove log lines.
		/// </summary>
		public string selBtnDlgEvntTag {
			get {
				if ( mSelectBtnCb != null ) {
					return mSelectBtnCb.Method.DeclaringType.Name + "." + mSelectBtnCb.Method.Name;
				} else {
					return null;
				}
			}
		}

		public string selBtnDelayDlgEvntTag {
			get {
				if ( mSelectBtnDelayCb != null ) {
					return mSelectBtnDelayCb.Method.DeclaringType.Name + "." + mSelectBtnDelayCb.Method.Name;
				} else {
					return null;
				}
			}
		}

		public string startBtnDlgEvntTag {
			get {
				if ( mStartBtnCb != null ) {
					return mStartBtnCb.Method.DeclaringType.Name + "." + mStartBtnCb.Method.Name;
				} else {
					return null;
				}
			}
		}

		public string anyKeyDlgEvntTag {
			get {
				if ( mAnyKeyCb != null ) {
					return mAnyKeyCb.Method.DeclaringType.Name + "." + mAnyKeyCb.Method.Name;
				} else {
					return null;
				}
			}
		}
	}

	/// <summary>
	/// Event stack where only the top entry receives input. mLastEvent caches that top and is
	/// refreshed after every change.
	/// </summary>
	private static List<Event>	mEvents = new List<Event>();
	private static Event		mLastEvent = null;

	/// <summary>
	/// Long-press deadline, Time.time plus 0.5 s at key-down. float.MaxValue means no press is
	/// pending.
	/// </summary>
	private static float			mSelKeyDn = float.MaxValue;
	/// <summary>
	/// Step ignores input while Time.time is below this.
	/// </summary>
	private static float			mPause = 0f;

	/// <summary>
	/// One collider set per view, null until the view is first started or given colliders.
	/// </summary>
	private static ColliderController[]	mClliderSet = new ColliderController[(int)ViewIds.Max];
	/// <summary>
	/// Absolute time after which StepColliderRecovery re-enables colliders. float.MaxValue means
	/// none is scheduled.
	/// </summary>
	private static float				mRecoveryTimer = float.MaxValue;
	/// <summary>
	/// Max means no current view, and StepColliderRecovery then skips timed recovery.
	/// </summary>
	private static ViewIds				mCurrVid = ViewIds.Max;
	private static ViewIds				mPrvVid = ViewIds.Max;
	private static bool					mEnabled = true;

	private enum RecoveryMode
	{
		None = 0,
		TillNextView,
	}
	/// <summary>
	/// Set to TillNextView by DisableTillNextView. While set, starting or adding to a view sets
	/// mEnabled back to true.
	/// </summary>
	private static RecoveryMode			mRecoveryMode = RecoveryMode.None;

	/// <summary>
	/// Resets queued enable requests, the event stack, all collider sets and the current view.
	/// mPrvVid is left as it was.
	/// </summary>
	public static void CleanCb() {
		for ( int i = 0, iI = mIdxEnableds.Count; i < iI; ++i ) {
			mIdxEnableds[i] = null;
		}
		mIdxEnableds.Clear();

		for ( int i = 0, end = mEvents.Count; i < end; ++i ) {
			mEvents[i] = null;
		}
		mEvents.Clear();
		mLastEvent = null;

		CleanAllColliders();
		mCurrVid = ViewIds.Max;
	}

	/// <summary>
	/// e must be non-null, since the log line reads its tags. The pushed event is the only one
	/// receiving input until it is popped or removed.
	/// </summary>
	public static void push( Event e ) {
		mEvents.Add( e );
		mLastEvent = e;
		Dorbetor.Log.d( "*** <color=green>pushed event</color>; len(" + mEvents.Count + "), tag(" + e.selBtnDlgEvntTag + ", " + e.anyKeyDlgEvntTag + ")" );
	}
	/// <summary>
	/// Drops every stacked event and leaves e as the sole one.
	/// </summary>
	public static void set( Event e ) {
		for ( int i = 0, end = mEvents.Count; i < end; ++i ) {
			mEvents[i] = null;
		}
		mEvents.Clear();

		mEvents.Add( e );
		mLastEvent = e;
		Dorbetor.Log.d( "*** <color=green>set event</color>; len(" + mEvents.Count + "), tag(" + e.selBtnDlgEvntTag + ", " + e.anyKeyDlgEvntTag + ")" );
	}
	/// <summary>
	/// On an empty stack nothing changes and mLastEvent stays null.
	/// </summary>
	public static void pop() {
		Event last = lastEvent;
		if ( last != null ) {
			mEvents.Remove( last );
		}
		// Re-read so the event below the removed one takes input again.
		mLastEvent = lastEvent;
	}
	/// <summary>
	/// Searches from the top down and removes only the newest event holding cb in any of its four
	/// callback fields. Older matches stay.
	/// </summary>
	public static void removeEventContainsCb( Event.PhyBtnDlg cb ) {
		for ( int end = mEvents.Count, i = end - 1; -1 < i; --i ) {
			Event e = mEvents[i];
			if ( e.mSelectBtnCb == cb || e.mAnyKeyCb == cb || e.mStartBtnCb == cb || e.mSelectBtnDelayCb == cb ) {
				mEvents.RemoveAt( i );
				Dorbetor.Log.d( "*** <color=yellow>remove event</color>; idx(" + i + "), len(" + mEvents.Count + "), tag(" + e.selBtnDlgEvntTag + ", " + e.anyKeyDlgEvntTag + ")" );
				break;
			}
		}
		mLastEvent = lastEvent;
	}

	private static Event lastEvent {
		get {
			int idx = mEvents.Count - 1;
			if ( -1 < idx ) {
				return mEvents[idx];
			} else {
				return null;
			}
		}
	}

	/// <summary>
	/// Collider requests are applied first, so they take effect even when no event is set or input
	/// is paused.
	/// </summary>
	public static void Step()
	{
		StepColliderRecovery();

		if ( mLastEvent != null ) {
			if ( Time.time < mPause ) {
				return;
			}

			// Example: Select pressed at t=10.0 sets the deadline to 10.5.
			if ( GamepadInput.GetKeyDown( GamepadInput.KeyCode.Select ) ) {
				mSelKeyDn = Time.time + 0.50f;
			}
			// If Select is still held at 10.6, the deadline has passed, so the long-press callback
			// fires once and the deadline is cleared. This makes the later release do nothing.
			if ( mSelKeyDn < Time.time ) {
				mSelKeyDn = float.MaxValue;
				Debug.Log("long; " + (Time.time <= mSelKeyDn) + "; Time.time(" + Time.time + ") <= mSelKeyDn(" + mSelKeyDn + ")" );
				if (mLastEvent.mSelectBtnDelayCb != null) { mLastEvent.mSelectBtnDelayCb(); }
			}
			// A release at 10.3 is before the deadline, so the short-press callback fires instead.
			// A release with no recorded press, such as one pressed during a pause, is ignored.
			// Start and any-key are checked only in frames where Select is not released, and
			// any-key only when Start did not fire.
			if ( GamepadInput.GetKeyUp( GamepadInput.KeyCode.Select ) ) {
				if ( mSelKeyDn != float.MaxValue ) {
					if ( Time.time <= mSelKeyDn ) {
						mSelKeyDn = float.MaxValue;
						Debug.Log("short; " + (Time.time <= mSelKeyDn) + "; Time.time(" + Time.time + ") <= mSelKeyDn(" + mSelKeyDn + ")" );
						if (mLastEvent.mSelectBtnCb != null) { mLastEvent.mSelectBtnCb(); }
					}
				}
			} else if ( mLastEvent.mStartBtnCb != null && GamepadInput.GetKeyUp( GamepadInput.KeyCode.Start ) ) {
				mLastEvent.mStartBtnCb();
			} else if ( mLastEvent.mAnyKeyCb != null && GamepadInput.hasAnyInputDown ) {
				mLastEvent.mAnyKeyCb();
			}
		}
	}

	// 一時的に見栄えを気にしてBackキーを受け付けないようにするとき
	public static void Pause() {
		// Blocks Step's input handling for one second, while collider requests still run.
		mPause = Time.time + 1.0f;
	}

	// 直前のビューID
	public static ViewIds previousVid {
		// The view that was current before the last StartAView or RestartExistView. AddCollider
		// does not update it.
		get {
			return mPrvVid;
		}
	}

	// クラス内で管理してください
	public static void AddCollider( ViewIds viewId, Collider collider, bool cleanUp = false )
	{
		// Unlike StartAView, this does not disable the current view or record mPrvVid, yet it
		// still makes viewId current. It appends to existing colliders unless cleanUp is set.
		if ( viewId == ViewIds.Max ) { return; }
		if ( mRecoveryMode == RecoveryMode.TillNextView ) { mEnabled = true; }
		_StartAView( viewId, new Collider[]{ collider }, cleanUp );
	}

	public static void AddCollider( ViewIds viewId, Collider []colliders, bool cleanUp = false )
	{
		// An empty array changes nothing, not even the current view.
		if ( viewId == ViewIds.Max || colliders.Length == 0 ) { return; }
		if ( mRecoveryMode == RecoveryMode.TillNextView ) { mEnabled = true; }
		_StartAView( viewId, colliders, cleanUp );
	}

	/// <summary>
	/// Defaults to cleanUp true, replacing any colliders already registered for the view.
	/// </summary>
	public static void StartAView( ViewIds viewId, Collider collider, bool cleanUp = true ) {
		StartAView( viewId, new Collider[]{ collider }, cleanUp );
	}

	/// <summary>
	/// Re-enables the colliders already stored for viewId without adding any. If none are stored,
	/// nothing is enabled, but viewId still becomes current.
	/// </summary>
	public static void RestartExistView( ViewIds viewId ) {
		StartAView( viewId, null, false, true );
	}

	public static void StartAView( ViewIds viewId, Collider []colliders, bool cleanUp = true, bool restartingMode = false )
	{
		if ( viewId == ViewIds.Max ) { return; }
		// Queues a disable of the outgoing view and, when it has colliders, cancels any pending
		// recovery time. Because the disable is queued before the new view's enable, switching A
		// to B applies A off then B on. Restarting the current view collapses both into one entry
		// that ends enabled.
		EnablingColliders( mCurrVid, false );

		if ( mRecoveryMode == RecoveryMode.TillNextView ) { mEnabled = true; }
		mPrvVid = mCurrVid;

		if ( restartingMode ) {
			mCurrVid = viewId;
			EnablingColliders( viewId, true );
		} else {
			_StartAView( viewId, colliders, cleanUp );
		}
	}

	/// <summary>
	/// Makes viewId current and queues enabling it. The queue runs on the next Step, so colliders
	/// added below are included. With cleanUp the old list is dropped; otherwise colliders are
	/// appended, so one added twice appears twice. colliders must not be null.
	/// </summary>
	private static void _StartAView( ViewIds viewId, Collider []colliders, bool cleanUp = true ) {
		mCurrVid = viewId;
		CacheEnabling( viewId, true );
		int vidNo = (int)viewId;
		if ( cleanUp ) {
			if ( mClliderSet[vidNo] != null ) {
				mClliderSet[vidNo].CleanCollider();
			}
			mClliderSet[vidNo] = new ColliderController();
		} else {
			if ( mClliderSet[vidNo] == null ) {
				mClliderSet[vidNo] = new ColliderController();
			}
		}
		mClliderSet[vidNo].AddCollider( colliders );
	}

	/// <summary>
	/// Reports the live state of the view's first collider, so a change queued this frame shows
	/// only after the next Step.
	/// </summary>
	public static bool ViewEnabled( ViewIds viewId ) {
		if ( viewId == ViewIds.Max ) { return false; }
		ColliderController cc = mClliderSet[(int)viewId];
		if ( cc == null ) { return false; }
		return cc.enabled;
	}

	/// <summary>
	/// True when the view holds at least one entry, even if entries are null.
	/// </summary>
	public static bool ViewExist( ViewIds viewId ) {
		if ( viewId == ViewIds.Max ) { return false; }
		ColliderController cc = mClliderSet[(int)viewId];
		if ( cc == null ) { return false; }
		return 0 < cc.colliderLength;
	}

	/// <summary>
	/// Removes only the first occurrence of that collider reference.
	/// </summary>
	public static void RemoveCollider( ViewIds viewId, Collider collider ) {
		if ( viewId == ViewIds.Max ) { return; }
		int vidNo = (int)viewId;
		if ( mClliderSet[vidNo] == null ) { return; }
		mClliderSet[vidNo].RemoveCollider( collider );
	}
	/// <summary>
	/// Forgets the view's colliders without changing their enabled state.
	/// </summary>
	public static void CleanColliders( ViewIds viewId ) {
		if ( viewId == ViewIds.Max ) { return; }
		int vidNo = (int)viewId;
		if ( mClliderSet[vidNo] == null ) { return; }
		mClliderSet[vidNo].CleanCollider();
		mClliderSet[vidNo] = null;
	}
	/// <summary>
	/// Does the same for every view. mCurrVid is not changed.
	/// </summary>
	public static void CleanAllColliders() {
		for ( int i = 0, end = mClliderSet.Length; i < end; ++i ) {
			ColliderController cci = mClliderSet[i];
			if ( cci != null ) {
				cci.CleanCollider();
				mClliderSet[i] = null;
			}
		}
	}

	/// <summary>
	/// Applies to the current view.
	/// </summary>
	public static void EnablingColliders( bool enabled, float recoveryTimer = float.MaxValue )
	{
		EnablingColliders( mCurrVid, enabled, recoveryTimer );
	}
	/// <summary>
	/// recoveryTimer is an absolute time, not a duration: disabling with Time.time + 2f makes
	/// StepColliderRecovery re-enable colliders about 2 s later. Enabling cancels any pending
	/// timer. A view without a collider set only updates mEnabled.
	/// </summary>
	public static void EnablingColliders( ViewIds viewId, bool enabled, float recoveryTimer = float.MaxValue )
	{
		if ( viewId == ViewIds.Max ) { return; }
		mEnabled = enabled;

		int vidNo = (int)viewId;
		if ( mClliderSet[vidNo] == null ) {
			return; 
		}
		CacheEnabling( viewId, enabled );
		mRecoveryTimer = enabled ? float.MaxValue : recoveryTimer;
	}
	/// <summary>
	/// Applies immediately, bypassing the queue. There is no Max check here; StepColliderRecovery
	/// only passes vids accepted by CacheEnabling, which excludes Max.
	/// </summary>
	public static void _EnablingColliders( ViewIds viewId, bool enabled )
	{
		int vidNo = (int)viewId;
		if ( mClliderSet[vidNo] == null ) { return; }
		mClliderSet[vidNo].EnablingColliders( enabled );
	}

	/// <summary>
	/// Queues a disable of the current view without a timer. The next StartAView or AddCollider
	/// queues the new view's enable.
	/// </summary>
	public static void DisableTillNextView()
	{
		CacheEnabling( mCurrVid, false );
		mRecoveryMode = RecoveryMode.TillNextView;
	}

	/// <summary>
	/// Keeps one entry per view. A second request for the same view overwrites the first but keeps
	/// its position, so the last requested state wins.
	/// </summary>
	private static void CacheEnabling( ViewIds vid, bool enabled ) {
		if ( vid == ViewIds.Max ) { return; }
		bool firstPushed = false;
		for ( int i = 0, iI = mIdxEnableds.Count; i < iI; ++i ) {
			IdxEnabled ie = mIdxEnableds[i];
			if ( ie.mVid == vid ) {
				firstPushed = true;
				ie.mEnabled = enabled;
				break;
			}
		}
		if ( !firstPushed ) {
			mIdxEnableds.Add(
				new IdxEnabled(){
					mVid = vid,
					mEnabled = enabled
				}
			);
		}
	}

	/// <summary>
	/// Moved 0.5 s ahead each time Time.time passes it.
	/// </summary>
	private static float mRefreshBoundTime = 0f;
	private class IdxEnabled {
		public ViewIds mVid;
		public bool mEnabled;
	}
	private static List<IdxEnabled> mIdxEnableds = new List<IdxEnabled>();
	private static void StepColliderRecovery() {
		if ( 0 < mIdxEnableds.Count ) {
			// i is decremented then incremented, so it stays 0 while iI counts down. Each pass
			// applies and removes the front entry, draining the queue in insertion order; with
			// three entries the loop runs three times.
			for ( int i = 0, iI = mIdxEnableds.Count; i < iI; --i, --iI, ++i ) {
				_EnablingColliders( mIdxEnableds[i].mVid, mIdxEnableds[i].mEnabled );
				mIdxEnableds.RemoveAt( i );
			}
		}

		bool refresh = false;
		if ( mRefreshBoundTime < Time.time ) {
			mRefreshBoundTime = Time.time + 0.50f;
			refresh = true;
		}

		// Queue processing above still runs with no current view; only timed recovery needs one.
		if ( mCurrVid == ViewIds.Max ) { return; }
		bool recovery = false;
		if ( mRecoveryTimer < Time.time ) {
			mRecoveryTimer = float.MaxValue;
			recovery = true;
		}
		// Recovery enables the colliders of every stored view, not only the current one.
		for ( int i = 0, end = (int)ViewIds.Max; i < end; ++i )
		{
			ColliderController cc = mClliderSet[i];
			if ( cc == null ) { continue; }
			if ( recovery ) {
				cc.EnablingColliders( true );
			}
		}
	}

	/// <summary>
	/// Holds one view's colliders, with the list created on first add and nulled by CleanCollider.
	/// Every controller kept in mClliderSet has a list, because _StartAView fills one right after
	/// creating it and callers of CleanCollider drop or replace the controller.
	/// </summary>
	private class ColliderController
	{
		private List<Collider>	mColliders;
		public ColliderController() {
		}
		public int colliderLength {
			get {
				if ( mColliders == null ) { return 0; }
				return mColliders.Count;
			}
		}
		public bool enabled {
			get {
				// Judged by the first collider only. An empty or missing list counts as disabled.
				if ( mColliders == null || mColliders.Count == 0 ) { return false; }
				return mColliders[0].enabled;
			}
		}
		/// <summary>
		/// Joins the names of non-null colliders' objects, each followed by ", ", for example
		/// "OkBtn, CancelBtn, ". Returns "null" when no list exists.
		/// </summary>
		public string printColliderNames {
			get {
				if ( mColliders == null ) { return "null"; }
				string r = string.Empty;
				for ( int i = 0, iI = mColliders.Count; i < iI; ++i ) {
					Collider co = mColliders[i];
					if ( co != null ) {
						r += co.gameObject.name + ", ";
					}
				}
				return r;
			}
		}
		public void AddCollider( Collider collider )
		{
			if ( mColliders == null ) {
				mColliders = new List<Collider>();
			}
			mColliders.Add( collider );
		}
		public void AddCollider( Collider []colliders )
		{
			if ( mColliders == null ) {
				mColliders = new List<Collider>();
			}
			for ( int i = 0, end = colliders.Length; i < end; ++i ) {
				mColliders.Add( colliders[i] );
			}
		}
		public void RemoveCollider( Collider collider ) {
			if ( mColliders == null ) { return; }
			for ( int i = 0, end = mColliders.Count; i < end; ++i ) {
				if ( mColliders[i] == collider ) {
					mColliders.RemoveAt(i);
					return;
				}
			}
		}

		/// <summary>
		/// Requires an existing list, and afterwards colliderLength is 0. The colliders themselves
		/// are not disabled.
		/// </summary>
		public void CleanCollider() {
			for ( int i = 0, end = mColliders.Count; i < end; ++i ) {
				mColliders[i] = null;
			}
			
			mColliders = null;
		}

		/// <summary>
		/// Touches only colliders whose state differs and skips null entries. A UIButtonColor on
		/// the same object is switched along with its collider and set to the Normal or Disabled
		/// state.
		/// </summary>
		public void EnablingColliders( bool enabled )
		{
			if ( mColliders == null ) { return; }
			int len = mColliders.Count;
			if ( 0 < len ) {
				for ( int i = 0; i < len; ++i ) {
					Collider col = mColliders[i];

					if ( col == null ) { continue; }
					if ( col.enabled != enabled )
					{
						col.enabled = enabled;
						UIButtonColor uibc = col.GetComponent<UIButtonColor>();
						if ( uibc != null ) {
							uibc.enabled = enabled;
							uibc.SetState( enabled ? UIButtonColor.State.Normal : UIButtonColor.State.Disabled, false );
						}
					}
				}
			}
		}
	}
}
