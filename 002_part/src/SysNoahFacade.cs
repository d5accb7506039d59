/*
 * Wraps the NoahUnity SDK in an abstract singleton MonoBehaviour that subclasses configure with
 * keys, action id, GUID and banner and orientation choices. Start resets every result state, wires
 * callbacks from the SysNoahHandler found during OnSingletonAwake, resumes the SDK and connects.
 * Each callback stores its result, may drive the next step, and re-raises it on this class's own
 * event: a successful connect commits, while a failed connect or commit schedules a timed retry
 * until its counter reaches the configured maximum. Pausing suspends the SDK; resuming resets the
 * states and reconnects.
 */
using System.Collections;
using NoahUnity;
using UnityEngine;

public abstract class SysNoahFacade : SingletonBase<SysNoahFacade> {
	/// <summary>
	/// Copied into the static noahDebug in OnSingletonAwake; Start then passes that value to the
	/// SDK.
	/// </summary>
	private bool NOAH_DEBUG_FLAG=false;
	/// <summary>
	/// noahUnavailable is cleared by every Connect and set once a failed connect arrives with
	/// connectCount at or above connectRetryMax; while set, NoahID returns an empty string.
	/// </summary>
	private static bool noahDebug;
	private static bool noahUnavailable;

	// Connect
	private int connectCount = 0;
	/// <summary>
	/// Time.time of the latest Connect call; RetryConnect waits until interval seconds past it.
	/// connectCount grows with every Connect, including those made after an app resume.
	/// </summary>
	private float lastConnectTime = 0.0f;

	// Commit
	private int commitCount = 0;
	/// <summary>
	/// Time.time of the latest parameterless Commit; RetryCommit waits until interval seconds past
	/// it.
	/// </summary>
	private float lastCommitTime = 0.0f;

	/// <summary>
	/// When true, OpenBanner returns without showing anything.
	/// </summary>
	private bool isWebView=false;

	/// <summary>
	/// Example with the defaults 3 and 10: the first Connect makes connectCount 1, each failure
	/// schedules a retry about 10 seconds after the last attempt, and when the third attempt fails
	/// the count is 3, so noahUnavailable becomes true and no retry is scheduled.
	/// </summary>
	public int connectRetryMax = 3;
	public float connectRetryInterval = 10.0f;
	/// <summary>
	/// A failed commit retries only while commitCount is below commitRetryMax. A successful connect
	/// resets the count to 0 and Commit raises it to 1, so with 3 the commits at counts 1, 2 and 3
	/// are attempted and a third failure stops.
	/// </summary>
	public int commitRetryMax = 3;
	public float commitRetryInterval = 10.0f;

	/// <summary>
	/// Raised after the facade has stored the matching result state; subscribers get the result
	/// only, not the handler's message.
	/// </summary>
	public delegate void OnHandlerCompleted(Noah.ResultState result);
	public OnHandlerCompleted OnConnectCompleted;
	public OnHandlerCompleted OnCommitCompleted;
	public OnHandlerCompleted OnBannerViewCompleted;
	public OnHandlerCompleted OnReviewCompleted;
	public OnHandlerCompleted OnSetGUIDCompleted;
	public OnHandlerCompleted OnOfferCompleted;
	public OnHandlerCompleted OnRewardCompleted;
	public OnHandlerCompleted OnDeleteCompleted;

	public abstract string Consumer_key { get; }
	public abstract string Secret_key { get; }
	public abstract string Action_id { get; }
	public abstract string GUID{ get; }
	/// <summary>
	/// Resolved in OnSingletonAwake from this GameObject or else from a GameObject named Noah;
	/// InitDelegateOnComplete subscribes to its delegates, so it must be found before Start runs.
	/// </summary>
	private static SysNoahHandler noahHandler = null;

	/// <summary>
	/// Overridable defaults: landscape orientation, EffectUp banner, EffectDown reward view placed
	/// at 0,0.
	/// </summary>
	public virtual Noah.Orientation orientation { get { return Noah.Orientation.Landscape; } }
	public virtual Noah.BannerEffect noahBannerEffect { get { return Noah.BannerEffect.EffectUp; } }
	public virtual Noah.RewardEffect noahRewardEffect { get { return Noah.RewardEffect.EffectDown; } }
	public virtual int noahRewardPosX { get { return 0; } }
	public virtual int noahRewardPosY { get { return 0; } }

	/// <summary>
	/// Collapses the configured orientation to Landscape or Portrait. For Sensor it reads the live
	/// device orientation; face-up, face-down or unknown device orientations, and any unlisted
	/// setting, fall through to Sensor, which gives the normal banner size and a false isHDScreen.
	/// </summary>
	private Noah.Orientation screenOrientation {
		get {
			switch (this.orientation) {
			case Noah.Orientation.Landscape:
			case Noah.Orientation.ReverseLandscape:
			case Noah.Orientation.SensorLandscape:
				return Noah.Orientation.Landscape;
			case Noah.Orientation.Portrait:
			case Noah.Orientation.ReversePortrait:
			case Noah.Orientation.SensorPortrait:
				return Noah.Orientation.Portrait;
			case Noah.Orientation.Sensor: {
				switch (Input.deviceOrientation) {
				case DeviceOrientation.Portrait:
				case DeviceOrientation.PortraitUpsideDown:
					return Noah.Orientation.Portrait;
				case DeviceOrientation.LandscapeLeft:
				case DeviceOrientation.LandscapeRight:
					return Noah.Orientation.Landscape;
				default:
					break;
				}
			} break;
			}

			return Noah.Orientation.Sensor;
		}
	}

	/// <summary>
	/// True when the screen is at least as wide as the 2x banner for the current orientation, for
	/// example landscape compares the width with the x of SizeWide2x.
	/// </summary>
	private bool isHDScreen { get {
			int width = ScreenInfo.GetRenderScreenWidth ();
			switch (this.screenOrientation) {
			case Noah.Orientation.Landscape:
				return (width >= Noah.Instance.GetBannerSize (Noah.BannerSize.SizeWide2x).x);
			case Noah.Orientation.Portrait:
				return (width >= Noah.Instance.GetBannerSize (Noah.BannerSize.SizeStandard2x).x);
			default:
				return false;
			}
		}
	}

	/// <summary>
	/// Portrait picks Standard or Standard2x, landscape picks Wide or Wide2x depending on
	/// isHDScreen, and anything else picks SizeNormal.
	/// </summary>
	private Noah.BannerSize BannerSize {
		get {
			if(this.screenOrientation==Noah.Orientation.Portrait){
				if (isHDScreen)return Noah.BannerSize.SizeStandard2x;
				return Noah.BannerSize.SizeStandard;
			}else if (this.screenOrientation == Noah.Orientation.Landscape) {
				if (isHDScreen)return Noah.BannerSize.SizeWide2x;
				return Noah.BannerSize.SizeWide;
			}
			return Noah.BannerSize.SizeNormal;
		}
	}

	/// <summary>
	/// Centres the banner horizontally at x = (width - banner width) / 2; EffectUp puts y at height
	/// - banner height, EffectDown at 0, and other effects give the origin. Example: a 1280 by 720
	/// screen with a 640 by 100 banner and EffectUp gives (320, 620).
	/// </summary>
	private Vector2 BannerPosition {get{
			var TsizeRect =  Noah.Instance.GetBannerSize (BannerSize);
			int width = ScreenInfo.GetRenderScreenWidth();
			int height = ScreenInfo.GetRenderScreenHeight();
			switch (noahBannerEffect) {
			case Noah.BannerEffect.EffectUp:
				return new Vector2 ((width - TsizeRect.x)*0.5f, height - TsizeRect.y);
			case Noah.BannerEffect.EffectDown:
				return new Vector2 ((width - TsizeRect.x)*0.5f, 0);
			default:
				return Vector2.zero;
			}
		}}

	/// <summary>
	/// Asked from the SDK on every read, except after connect retries are exhausted, when it is the
	/// empty string.
	/// </summary>
	public static string NoahID
	{
		get {
			return IsNoahUnavailable ? string.Empty : Noah.Instance.GetNoahID ();
		}
	}

	public static bool IsNoahUnavailable { get { return noahUnavailable; } }

	/// <summary>
	/// Each property holds the last result its matching callback reported; InitResultStatus sets
	/// them all to Unconnected on Start and on resume.
	/// </summary>
	public Noah.ResultState ConnectResultState { get; private set; }
	public Noah.ResultState CommitResultState  { get; private set; }
	public Noah.ResultState BannerResultState  { get; private set; }
	public Noah.ResultState ReviewResultState  { get; private set; }
	public Noah.ResultState SetGUIDResultState { get; private set; }
	public Noah.ResultState OfferResultState   { get; private set; }
	public Noah.ResultState RewardViewResultState{ get; private set; }
	public Noah.ResultState DeleteReustState   { get; private set; }

	public static bool Enabled { get{return true;}}

	public static bool Connected {
		// False whenever no facade instance exists, so static callers need no null check of their
		// own.
		get { return Instance != null && Instance.ConnectResultState == Noah.ResultState.Success; }
	}

	public static bool IsBannerDisplayed {
		get {
			// Change counts as displayed as well as Success, which lets CloseBanner close a banner
			// that has changed.
			return Instance != null && (Instance.BannerResultState == Noah.ResultState.Success || Instance.BannerResultState == Noah.ResultState.Change);
		}
	}

	public static bool HasSetGUID {
		// Requires a non-empty GUID and a SetGUID callback that reported Success since the last
		// state reset.
		get {
			return Instance != null
			&& !string.IsNullOrEmpty (Instance.GUID)
			&& Instance.SetGUIDResultState == Noah.ResultState.Success;
		}
	}

	public static bool IsOfferEnable {
		get {
			// Also requires the SDK's own offer flag, checked last and only when the other two
			// conditions hold.
			return Connected
			&& HasSetGUID
			&& Noah.Instance.GetOfferFlag ();
		}
	}

	public static bool IsDebugMode { get { return noahDebug; } }

	protected override void OnSingletonAwake() {
		// Prefers the handler on this GameObject and falls back to the one on the GameObject named
		// Noah.
		noahHandler = GetComponent<SysNoahHandler> ();
		if (noahHandler == null) {
			noahHandler = GameObject.Find ("Noah").GetComponent<SysNoahHandler> ();
		}

		noahDebug = NOAH_DEBUG_FLAG;
	}

	protected virtual void Start() {
		// States are reset and callbacks wired before Connect so that the connect result is
		// recorded and acted on.
		InitResultStatus ();
		InitDelegateOnComplete ();
		Noah.Instance.Resume ();
		Noah.Instance.SetDebugMode (noahDebug);

		AppDebug.Log ("Sys Noah Facade Start");
		Connect ();
	}

	/// <summary>
	/// With true the banner is closed and the SDK suspended. On resume every state goes back to
	/// Unconnected, so Connected stays false until the new connect result arrives; callbacks are
	/// not wired again here, which would make each one run twice.
	/// </summary>
	public void OnApplicationPause(bool flag) {
		if (flag) {
			Noah.Instance.CloseBanner ();
			Noah.Instance.Suspend ();
		} else {
			InitResultStatus ();
			Noah.Instance.Resume ();
			Instance.Connect ();
		}
	}

	protected override void OnSingletonDestroy() {
		// Pending retry coroutines are stopped first so none calls the SDK after it is closed.
		StopAllCoroutines ();
		Noah.Instance.Suspend ();
		Noah.Instance.Close ();
		base.OnSingletonDestroy ();
	}

	public void Connect() {
		// Clearing the flag lets a later Connect, such as one after resume, make NoahID query the
		// SDK again even after earlier retries ran out.
		noahUnavailable = false;
		connectCount++;
		AppDebug.Log ("Sys Noah Facade Connect. (Count="+connectCount+")");
		Noah.Instance.Connect (this.Consumer_key, this.Secret_key, this.Action_id);
		lastConnectTime = Time.time;
	}

	public void Commit() {
		// Does nothing until connected; otherwise counts the attempt and records its time for
		// RetryCommit.
		if (!Connected)
			return;

		commitCount++;
		lastCommitTime = Time.time;
		AppDebug.Log ("Sys Noah Commit. (Count="+commitCount+")");
		Noah.Instance.Commit (this.Action_id);
	}

	/// <summary>
	/// Unlike the parameterless overload, this leaves commitCount and lastCommitTime unchanged; a
	/// failure reported for it can still start RetryCommit, which commits Action_id through the
	/// parameterless overload.
	/// </summary>
	public void Commit(string action_id) {
		if (!Connected)
			return;
		Noah.Instance.Commit (action_id);
	}

	public void OpenBanner() {
		AppDebug.Log ("Sys Noah OpenBanner");
		// Checked before the connection test, so while it is set no banner is requested even when
		// connected.
		if(isWebView)return;
		
		if (Connected) {
			Noah.Instance.SetBannerEffect (noahBannerEffect);
			// Size and position are recomputed on each call from the current screen dimensions and
			// orientation.
			Noah.Instance.ShowBannerView (BannerSize, (int)BannerPosition.x, (int)BannerPosition.y);
		}
	}

	public void CloseBanner() {
		AppDebug.Log ("Sys Noah CloseBanner");
		if (IsBannerDisplayed)
		{
			// Only sent when the last banner result was Success or Change.
			Noah.Instance.CloseBanner();
		}
	}

	public void Offer() {
		if (IsOfferEnable) {
			// Passes the configured orientation as it is, not the collapsed screenOrientation.
			Noah.Instance.Offer (GUID,orientation);
		}
	}

	public void ShowRewardView() {
		if (Connected) {
			Noah.Instance.SetRewardEffect (noahRewardEffect);
			Noah.Instance.GetRewardView (noahRewardPosX, noahRewardPosY);
		}
	}

	public void SetGUID() {
		if (Connected) {
			Noah.Instance.SetGUID (GUID);
		}
	}

	public void LeadReview() {
		if (Connected) {
			Noah.Instance.Review ();
		}
	}

	public void SetDebugMode(bool isDebug) {
		// Keeps the static flag behind IsDebugMode in step with what the SDK was told.
		noahDebug = isDebug;
		Noah.Instance.SetDebugMode (isDebug);
	}

	public void ShowAdIDDialog() {
		Noah.Instance.AdAlert ();
	}

	#region Callback Functions
	/// <summary>
	/// Every state becomes Unconnected, which makes Connected, IsBannerDisplayed, HasSetGUID and
	/// IsOfferEnable false until new results arrive.
	/// </summary>
	private void InitResultStatus() {
		ConnectResultState = Noah.ResultState.Unconnected;
		CommitResultState = Noah.ResultState.Unconnected;
		BannerResultState = Noah.ResultState.Unconnected;
		ReviewResultState = Noah.ResultState.Unconnected;
		SetGUIDResultState = Noah.ResultState.Unconnected;
		OfferResultState = Noah.ResultState.Unconnected;
		RewardViewResultState = Noah.ResultState.Unconnected;
		DeleteReustState = Noah.ResultState.Unconnected;
	}

	private void InitDelegateOnComplete() {
		// Success resets commitCount and commits right away; Unconnected or Failure either gives
		// up by setting noahUnavailable or schedules a retry. Other result values do neither, but
		// every result is re-raised on OnConnectCompleted after the state is stored.
		noahHandler.OnConnectCompleted += (result, msg) => {
			ConnectResultState = result;
			AppDebug.Log("Sys Noah Connect Result:" + ConnectResultState + " " + msg);

			switch (ConnectResultState) {
			case Noah.ResultState.Success:
				this.commitCount = 0;
				Commit ();
				break;
			case Noah.ResultState.Unconnected:
			case Noah.ResultState.Failure:
				if (connectCount >= connectRetryMax) {
					noahUnavailable = true;
				} else {
					// The wait is measured from lastConnectTime, not from when this callback runs.
					StartCoroutine (RetryConnect (connectRetryInterval));
				}
				break;
			}
			if(OnConnectCompleted != null)OnConnectCompleted(result);
		};

		// On Success the GUID is sent again only when HasSetGUID already holds, meaning an earlier
		// SetGUID succeeded with a non-empty GUID. Unconnected or Failure retries while
		// commitCount is below commitRetryMax; each retry raises the count by one.
		noahHandler.OnCommitCompleted += (result, msg) => {
			CommitResultState = result;
			AppDebug.Log("Sys Noah Commit Result(" + commitCount + "):" + CommitResultState + " " + msg);
			switch (CommitResultState) {
			case Noah.ResultState.Success:
				if(HasSetGUID) {
					SetGUID ();
				}
				break;
			case Noah.ResultState.Unconnected:
			case Noah.ResultState.Failure:
				if(commitCount < commitRetryMax) {
					StartCoroutine (RetryCommit (commitRetryInterval));
				}
				break;
			}
			if(OnCommitCompleted != null)OnCommitCompleted(result);
		};

		noahHandler.OnBannerViewCompleted += (result, msg) => {
			BannerResultState = result;
			AppDebug.Log("Sys Noah Banner View Result:" + BannerResultState + " " + msg);
			if(OnBannerViewCompleted != null)OnBannerViewCompleted(result);
		};

		noahHandler.OnReviewCompleted += (result, msg) => {
			ReviewResultState = result;
			AppDebug.Log("Sys Noah Review Result:" + ReviewResultState);
			if(OnReviewCompleted != null)OnReviewCompleted(result);
		};

		noahHandler.OnSetGUIDCompleted += (result, msg) => {
			SetGUIDResultState = result;
			AppDebug.Log("Sys Noah Set GUID Result:" + SetGUIDResultState + " " + msg);
			if(OnSetGUIDCompleted != null)OnSetGUIDCompleted(result);
		};

		noahHandler.OnOfferCompleted += (result, msg) => {
			OfferResultState = result;
			AppDebug.Log("Sys Noah Offer Result:" + OfferResultState + " " + msg);
			if(OnOfferCompleted != null)OnOfferCompleted(result);
		};

		noahHandler.OnRewardCompleted += (result, msg) => {
			RewardViewResultState = result;
			AppDebug.Log("Sys Noah Reward View Result:" + RewardViewResultState + " " + msg);
			if(OnRewardCompleted != null)OnRewardCompleted(result);
		};

		noahHandler.OnDeleteCompleted += (result, msg) => {
			DeleteReustState = result;
			AppDebug.Log("Sys Noah Delete Result:" + DeleteReustState + " " + msg);
			if(OnDeleteCompleted != null)OnDeleteCompleted(result);
		};
	}
	#endregion

	#region Coroutines
	/// <summary>
	/// Polls once per frame instead of using a timed wait; because the deadline is read each frame,
	/// a Connect made meanwhile moves it later.
	/// </summary>
	private IEnumerator RetryConnect(float interval) {
		while(Time.time < lastConnectTime + interval) {
			yield return null;
		}
		Connect ();
	}

	/// <summary>
	/// Same per-frame wait as RetryConnect, measured from lastCommitTime, and the resumed Commit
	/// still does nothing if the connection was lost meanwhile.
	/// </summary>
	private IEnumerator RetryCommit(float interval) {
		while(Time.time < lastCommitTime+interval) {
			yield return null;
		}
		Commit ();
	}
	#endregion
}
