// Stand-in for the NoahUnity ad SDK: connects at once and shows no ad. Each call answers as the
// native side would, with a JSON message {"result":n,...} to the active NoahHandlerInterface
// components on the next frame: connect, commit and GUID succeed (the GUID is kept), banners, reward views and offers
// fail (no ad).
using UnityEngine;

namespace NoahUnity
{
	public interface NoahHandlerInterface
	{
		void OnConnect(string arg);
		void OnCommit(string arg);
		void OnGUID(string arg);
		void OnBannerView(string arg);
		void OnReview(string arg);
		void OnRewardView(string arg);
		void OnOffer(string arg);
	}

	public class Noah
	{
		public enum ResultState { Unconnected, Success, Failure, CommitOver, Mismatching, LackOfPoint, Ok, Close, Change }
		public enum Orientation { Landscape, ReverseLandscape, SensorLandscape, Portrait, ReversePortrait, SensorPortrait, Sensor }
		public enum BannerSize { SizeNormal, SizeStandard, SizeStandard2x, SizeWide, SizeWide2x, _320x250 }
		public enum BannerEffect { NONE, EffectUp, EffectDown }
		public enum RewardEffect { NONE, EffectUp, EffectDown }

		static Noah sInstance;
		public static Noah Instance { get { if (sInstance == null) sInstance = new Noah(); return sInstance; } }

		bool mConnected;
		bool mDebug;
		string mGUID;
		BannerEffect mBannerEffect;
		RewardEffect mRewardEffect;


		public static ResultState ConvertResultState(int result)
		{
			return result >= 0 && result <= (int)ResultState.Change ? (ResultState)result : ResultState.Failure;
		}

		static void Send(System.Action<NoahHandlerInterface, string> call, ResultState result, string extra = "")
		{
			foreach (MonoBehaviour mb in Object.FindObjectsOfType<MonoBehaviour>())
			{
				NoahHandlerInterface h = mb as NoahHandlerInterface;
				if (h != null) mb.StartCoroutine(Deliver(call, h, "{\"result\":" + (int)result + extra + "}"));
			}
		}

		// The native side answers through UnitySendMessage, which arrives on a later frame.
		static System.Collections.IEnumerator Deliver(System.Action<NoahHandlerInterface, string> call, NoahHandlerInterface h, string arg)
		{
			yield return null;
			call(h, arg);
		}

		public void Connect(string consumerKey, string secretKey, string actionId)
		{
			mConnected = true;
			Send((h, a) => h.OnConnect(a), ResultState.Success);
		}

		public void Commit(string actionId)
		{
			Send((h, a) => h.OnCommit(a), mConnected ? ResultState.Success : ResultState.Unconnected, ",\"action_id\":\"" + actionId + "\"");
		}

		public void Resume() { }
		public void Suspend() { }
		public void Close() { mConnected = false; }
		public void SetDebugMode(bool debug) { mDebug = debug; }

		public string GetNoahID() { return mConnected ? "noah-standin" : string.Empty; }
		public bool GetOfferFlag() { return false; }
		public int GetRewardNum() { return 0; }

		public Vector2 GetBannerSize(BannerSize size)
		{
			switch (size)
			{
				case BannerSize.SizeStandard2x: return new Vector2(640, 100);
				case BannerSize.SizeWide: return new Vector2(480, 75);
				case BannerSize.SizeWide2x: return new Vector2(960, 150);
				case BannerSize._320x250: return new Vector2(320, 250);
				default: return new Vector2(320, 50);
			}
		}

		public void SetBannerEffect(BannerEffect effect) { mBannerEffect = effect; }
		public void ShowBannerView(BannerSize size, int x, int y) { Send((h, a) => h.OnBannerView(a), ResultState.Failure); }
		public void CloseBanner() { }
		public void Offer(string guid, Orientation orientation) { Send((h, a) => h.OnOffer(a), ResultState.Failure); }
		public void SetRewardEffect(RewardEffect effect) { mRewardEffect = effect; }
		public void GetRewardView(int x, int y) { Send((h, a) => h.OnRewardView(a), ResultState.Failure); }

		public void SetGUID(string guid)
		{
			if (mConnected) mGUID = guid;
			Send((h, a) => h.OnGUID(a), mConnected ? ResultState.Success : ResultState.Unconnected);
		}

		public void Review() { Send((h, a) => h.OnReview(a), ResultState.Close); }
		public void AdAlert() { }
	}
}
