// Stand-in for the LGCoreLite LINE sign-in SDK: no LINE here, so it answers "not logged in"
// (login fails, auth invalid, no profile/friends, messages not sent) unless a host or test has set
// LGCoreLiteAPI.SignedInProfile, the LINE account the device holds; then login and calls succeed.
// Callbacks are answered at once.
using System;
using System.Collections.Generic;

namespace LGCoreLite
{
	public enum LGCLogLevel { LGCLogLevelNone, LGCLogLevelError, LGCLogLevelInfo, LGCLogLevelDebug }
	public enum LGCPhase { LGCPhaseSandbox, LGCPhaseRelease }
	public enum LGCInitState { LGCInitStateSucceed, LGCInitStateFail }
	public enum LGCLoginState { LGCLoginstateSuccess, LGCLoginstateFail }
	public enum LGCLitmusState { LGCLitmusClear, LGCLitmusRoot, LGCLitmusUnknown, LGCLitmusCheat, LGCLitmusAppModification, LGCLitmusBlueStack }

	public class Error
	{
		readonly int mCode;
		readonly string mMessage;
		public Error(int code, string message) { mCode = code; mMessage = message; }
		public int getCode() { return mCode; }
		public string getMessage() { return mMessage; }
	}

	public class UserProfile
	{
		readonly string mUserId, mDisplayName, mPictureUrl, mStatusMessage;

		public UserProfile(string userId, string displayName, string pictureUrl, string statusMessage)
		{
			mUserId = userId;
			mDisplayName = displayName;
			mPictureUrl = pictureUrl;
			mStatusMessage = statusMessage;
		}

		public string getUserId() { return mUserId; }
		public string getDisplayName() { return mDisplayName; }
		public string getPictureUrl() { return mPictureUrl; }
		public string getStatusMessage() { return mStatusMessage; }
	}

	public class UserProfileList : List<UserProfile> { }
	public class StringList : List<string> { }
	public class StringStringMap : Dictionary<string, string> { }

	public class UserAuth
	{
		readonly string mToken;
		readonly UserProfile mProfile;
		public UserAuth(string token, UserProfile profile) { mToken = token; mProfile = profile; }
		public string getAccessToken() { return mToken; }
		public UserProfile getUserProfile() { return mProfile; }
	}

	public class Message
	{
		string mTemplateId;
		StringStringMap mMainText;
		public void setTemplateId(string id) { mTemplateId = id; }
		public void setMainText(StringStringMap text) { mMainText = text; }
	}

	public class LoginInfo
	{
		public static LoginInfo buildLineLoginInfo() { return new LoginInfo(); }
	}

	public class LGCoreLiteAPI : IDisposable
	{
		public delegate void LoginResultDelegate(LGCLoginState loginState, UserAuth authInfo, Error error);
		public delegate void RetryLoginDelegate();
		public delegate void LitmusStateDelegate(LGCLitmusState litmusState);

		public static LoginResultDelegate OnLoginResult;
		public static RetryLoginDelegate OnRetryLogin;
		public static LitmusStateDelegate OnLitmusState;

		// Stand-in only: the LINE account signed in on this device (null: none).
		public static UserProfile SignedInProfile;

		static Error NotLoggedIn() { return new Error(22, "not logged in"); }

		public LGCInitState init(string applicationId, LGCLogLevel logLevel, LGCPhase phase, int timeout)
		{
			return LGCInitState.LGCInitStateSucceed;
		}

		public void login(LoginInfo info)
		{
			if (OnLoginResult == null) return;
			if (SignedInProfile != null) OnLoginResult(LGCLoginState.LGCLoginstateSuccess, new UserAuth("standin-token", SignedInProfile), null);
			else OnLoginResult(LGCLoginState.LGCLoginstateFail, null, new Error(12, "login cancelled: no LINE here"));
		}

		public void pause(bool flag) { }
		public void resume() { }

		public void isAuthValid(Action<bool, Error> cb) { cb(SignedInProfile != null, null); }

		public void deleteAuthInfo() { SignedInProfile = null; }

		public void getUserProfile(Action<bool, UserProfile, Error> cb)
		{
			if (SignedInProfile != null) cb(true, SignedInProfile, null);
			else cb(false, null, NotLoggedIn());
		}

		public void getUserFriends(int offset, int size, Action<bool, int, int, int, UserProfileList, Error> cb)
		{
			if (SignedInProfile != null) cb(true, offset, size, 0, new UserProfileList(), null);
			else cb(false, offset, size, 0, null, NotLoggedIn());
		}

		public void getGameFriends(int offset, int size, Action<bool, int, int, int, UserProfileList, Error> cb)
		{
			getUserFriends(offset, size, cb);
		}

		public void sendMessage(StringList to, Message message, Action<bool, Error> cb)
		{
			if (SignedInProfile != null) cb(true, null);
			else cb(false, NotLoggedIn());
		}

		public void Dispose() { }
	}

	public static class LGCoreLiteAPIFactory
	{
		static LGCoreLiteAPI sInstance;

		public static LGCoreLiteAPI createInstance()
		{
			if (sInstance == null) sInstance = new LGCoreLiteAPI();
			return sInstance;
		}

		public static LGCoreLiteAPI getInstance() { return sInstance; }
	}
}
