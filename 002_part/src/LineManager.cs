/*
 * Wraps the LGCoreLite API as a singleton. Start queues Init on a Procedure that Update runs each
 * frame, and Init creates the API instance, installs the static litmus, retry and login-result
 * callbacks, calls init with the overridable settings, and then clears the queued step. Most
 * request methods check the static m_Initialized flag first and answer their callback with failure
 * when init has not succeeded. Login, profile and friend requests fetch the API instance and
 * report through the caller's delegate from the library's callback, storing the token, profile and
 * friend total in fields the getters read. The static m_LoginState tracks login progress and gates
 * the auth check on resume.
 */
using LGCoreLite;
using System;
using UnityEngine;

public abstract class LineManager : SingletonBase<LineManager>
{
	// please set your own applicationID
	public virtual string m_ApplicationID {
		get { return "LG_APP_ID"; }
	}
	/// <summary>
	/// Init passes this to api.init together with the ID, log level and phase; subclasses override
	/// these properties to change the init settings, which default to the sandbox phase, debug
	/// logging and a value of 20.
	/// </summary>
	public virtual int m_TimeoutInterval {
		get { return 20; }
	}
	public virtual LGCoreLite.LGCLogLevel m_LogLevel {
		get { return LGCoreLite.LGCLogLevel.LGCLogLevelDebug; }
	}
	
	public virtual LGCoreLite.LGCPhase m_Phase {
		get { return LGCoreLite.LGCPhase.LGCPhaseSandbox; }
	}

    /// <summary>
    /// Values held in m_LoginState: REQUEST_LOGIN is set when RequestLogin starts, LOGIN or FAILED
    /// when its result arrives, GUEST_LOGIN by RequestGuestLogin, and NONE by initLoginInfo.
    /// </summary>
    public enum LOGIN_STATE
    {
		NONE,
        LOGIN,			//Login success
        GUEST_LOGIN,
		FAILED,			//Login error
        REQUEST_LOGIN,
        REQUEST_GUEST_LOGIN,
    }
    
	 /// <summary>
	 /// Reason handed to LoginResponse; RequestLogin derives FAILED_AUTHORIZATION,
	 /// FAILED_INVALID_SERVER_RESPONSE or FAILED_WEB_LOGIN from the library error and otherwise
	 /// falls back to FAILED_LOGIN.
	 /// </summary>
	 public enum LOGIN_ERROR_STATE
    {
		NONE,
        NULL_API_INSTANCE,
        NULL_AUTH_INFO,
        FAILED_LOGIN,
		FAILED_WEB_LOGIN,
        FAILED_AUTHORIZATION,
        FAILED_INVALID_SERVER_RESPONSE,
    }

    /// <summary>
    /// Numeric codes compared with Error.getCode() in RequestLogin, where only 44 and 46 are
    /// checked.
    /// </summary>
    public enum ErrorCode
    {
        EC_NONE                                           = 0,
        EC_INTERNAL_ERROR                                 = 1,
        EC_INVALID_INPUT_PARAM                            = 2,


        EC_LOGIN_DETECTED_CHEAT                           = 11,
        EC_LOGIN_CANCEL                                   = 12,
        EC_LOGIN_PROFILE_ERROR                            = 13,
        EC_LOGIN_DETECTED_APP_MODIFICATION                = 15,
        EC_LOGIN_DETECTED_BLUESTACK                       = 16,
        EC_EXPIRED_ACCESS_TOKEN                           = 21,
        EC_NOT_EXIST_ACCESS_TOKEN                         = 22,


        EC_CHANNEL_API_FAIL                               = 31,


        EC_PLATFORM_MISSING_CONFIGURATION                 = 41,

        EC_PLATFORM_AUTHORIZATION_AGENT_NOT_AVAILABLE     = 42,


        EC_PLATFORM_INTERNAL_INCONSISTENCY                = 43,


        EC_PLATFORM_INVALID_SERVER_RESPONSE               = 44,


        EC_PLATFORM_AUTHORIZATION_FAILED                  = 46,


        EC_UNKNOWN                                        = -1,
    }

	/// <summary>
	/// Callbacks the request methods report through; most request methods call theirs with false
	/// straight away when init has not succeeded.
	/// </summary>
	public delegate void LoginResponse(bool success, LGCoreLite.LGCLoginState loginState, LOGIN_ERROR_STATE loginError);
	public delegate void GetUserProfileResponse(bool success);
	public delegate void GetUserFriendsResponse(bool success, LGCoreLite.UserProfileList profileList);
	public delegate void GetGameFriendsResponse(bool success, LGCoreLite.UserProfileList profileList);
	public delegate void GuestLoginResponse(bool success);
	public delegate void SendMessageResponse(bool success);
	public delegate void checkAuthValidResponse(bool success);
	
    /// <summary>
    /// Static, so the state is shared across instances and outlives any one object;
    /// OnApplicationPause, IsLoginSuccess and the login handler all read or write it.
    /// </summary>
    public static LOGIN_STATE m_LoginState = LOGIN_STATE.NONE;
	
	/// <summary>
	/// Func holds the step that Update executes each frame; Start queues Init, and Init clears the
	/// step when it finishes, which is what IsExecProces reports.
	/// </summary>
	private Procedure		m_Proc = new Procedure();
	/// <summary>
	/// Set only when api.init returns LGCInitStateSucceed; most public requests check it first.
	/// </summary>
	private static bool 	m_Initialized = false;
	
	private LGCoreLite.UserProfile m_UserProfile = null;
	private string m_AccessToken = string.Empty;
	
	private static bool m_GuestLoginDelegateAdded = false;
	
	/// <summary>
	/// Init is queued rather than called, so the library is set up from the Procedure on the next
	/// Update.
	/// </summary>
	protected virtual void Start()
	{
		m_Proc.Func = Init;
	}
	
	protected virtual void Update()
	{
		m_Proc.Execute();
	}
	
	/// <summary>
	/// Acts only while logged in or while a login is in progress, and only after init: pausing
	/// calls api.pause(false), and resuming calls api.resume and then asks whether the stored auth
	/// is still valid.
	/// </summary>
	protected virtual void OnApplicationPause(bool pauseStatus)
	{
		AppLog("LineManager:OnApplicationPause..." + pauseStatus);
		if( m_LoginState == LOGIN_STATE.LOGIN || m_LoginState == LOGIN_STATE.REQUEST_LOGIN ){
    		LGCoreLite.LGCoreLiteAPI api = LGCoreLite.LGCoreLiteAPIFactory.getInstance();
    		if(null != api) {
                    if( pauseStatus ) {
                        AppLog( "LineManager:Suspending..." );
                        if( m_Initialized ) {
                            api.pause( false );
                        }
                    }
                    else {
                        AppLog( "LineManager:Resuming..." );
                        if( m_Initialized ) {
                            api.resume();
                            // The result reaches OnAuthValidError only if m_LoginState is LOGIN
                            // when the callback runs, so a login still in progress is skipped.
                            api.isAuthValid( delegate( bool isValid, LGCoreLite.Error error ) {
                                if(m_LoginState == LOGIN_STATE.LOGIN)
                                {
                                    OnAuthValidError( isValid, error );
                                }
                                
                            });
                            GC.Collect();
                        }
                    }
                }
    	}
	}
	
	 /// <summary>
	 /// Logs the validity result on resume; when error is non-null, isValid is only logged as
	 /// unreliable. Subclasses override this to react to the result.
	 /// </summary>
	 protected virtual void OnAuthValidError( bool _isValid, LGCoreLite.Error _error )
    {
        if(_error == null){
            AppLog("LineManager::IsAuthValid: " + _isValid);
            if(!_isValid) {
            }
        }
        else{
            AppLog("LineManager::call isAuthValid encountered unexpected error, don't relu on the isValid result");
        }
    }
	
	protected virtual void OnLoginRequestCancel()
	{
	}
	
		public bool IsReady()
		{
		return m_Initialized; 
		}
		/// <summary>
		/// True while m_Proc still has a step queued, that is, until Init has run once.
		/// </summary>
		public bool IsExecProces()
		{
		return m_Proc.Func != null;
		}

		public LGCoreLite.UserProfile GetUserProfile()
		{
		return m_UserProfile;
		}
		/// <summary>
		/// Returns an empty string rather than null when no profile is stored, for example before
		/// login or after initLoginInfo.
		/// </summary>
		public string GetUserId()
		{
			if( m_UserProfile != null ) {
				return m_UserProfile.getUserId();
			}
			return string.Empty;
		}
		public string GetUserName()
		{
			if( m_UserProfile != null ) {
				return m_UserProfile.getDisplayName();
			}
			return string.Empty;
		}
		public string GetAccessToken()
		{
		return m_AccessToken; 
		}
		
		public LOGIN_STATE GetLoginState()
		{
		return m_LoginState; 
		}
		/// <summary>
		/// Requires both a successful init and a completed login, so GUEST_LOGIN counts as not
		/// logged in here.
		/// </summary>
		public bool IsLoginSuccess()
		{
			if( m_Initialized == false ){ return false; }
			
			if( m_LoginState == LOGIN_STATE.LOGIN ){ return true; }
			
			return false;
		}

		private int m_UserFriendMax = 0;
		public int GetUserFriendMax()
		{
		return m_UserFriendMax; 
		}
		
		/// <summary>
		/// Resets the token, profile, state and friend total; before init it returns at once and
		/// those fields keep their values.
		/// </summary>
		public void initLoginInfo()
		{
			if( m_Initialized == false ){ return; }
			
			m_AccessToken = string.Empty;
			m_UserProfile = null;
			m_LoginState = LOGIN_STATE.NONE;
			m_UserFriendMax = 0;
		}

		/// <summary>
		/// Sets REQUEST_LOGIN, replaces the static OnLoginResult handler with one that stores the
		/// result and reports to endcb, and then starts the login; endcb is called from that
		/// handler.
		/// </summary>
		public void RequestLogin(LoginResponse endcb)
		{
			// Before init, endcb receives LOGIN_ERROR_STATE.NONE rather than an API error, and
			// m_LoginState is left untouched.
			if( m_Initialized == false ){ endcb(false,LGCoreLite.LGCLoginState.LGCLoginstateFail,LOGIN_ERROR_STATE.NONE); return; }
			
			AppLog("LineManager::start login...");
			m_LoginState = LOGIN_STATE.REQUEST_LOGIN;
		
		using (LGCoreLite.LGCoreLiteAPI api = LGCoreLite.LGCoreLiteAPIFactory.getInstance()) {
		if(null != api) {
			// Assigning the static handler here overrides the handler Init installed until it is
			// assigned again.
			LGCoreLite.LGCoreLiteAPI.OnLoginResult = delegate(LGCoreLite.LGCLoginState loginState, LGCoreLite.UserAuth authInfo, LGCoreLite.Error error) {
				if(loginState == LGCoreLite.LGCLoginState.LGCLoginstateSuccess) {
					// A success state without auth info is still reported as a failure, with
					// NULL_AUTH_INFO.
					if(null != authInfo) {
						m_AccessToken = authInfo.getAccessToken();
                         m_UserProfile = authInfo.getUserProfile();
                         // The state becomes LOGIN before PostLogin and endcb run, so both see the
                         // logged-in state.
                         m_LoginState = LOGIN_STATE.LOGIN;

                         PostLogin ();
						endcb(true,loginState, LOGIN_ERROR_STATE.NONE );
				}
				else
				{
						m_LoginState = LOGIN_STATE.FAILED;
						endcb(false,loginState,LOGIN_ERROR_STATE.NULL_AUTH_INFO);
				}
				}
				else {
					AppLog("LineManager:" + loginState + " : " + error + " : " + error.getCode() + " : " + error.getMessage());
					m_LoginState = LOGIN_STATE.FAILED;
					
					// Kept when no rule below matches, and for every non-success state other than
					// LGCLoginstateFail.
					LOGIN_ERROR_STATE erroeState = LOGIN_ERROR_STATE.FAILED_LOGIN;
					
					if( loginState == LGCoreLite.LGCLoginState.LGCLoginstateFail ){
						int errorCode = error.getCode();
						string errorMsg = error.getMessage();
						
						if( errorCode == (int)ErrorCode.EC_PLATFORM_AUTHORIZATION_FAILED ){
							erroeState = LOGIN_ERROR_STATE.FAILED_AUTHORIZATION;
						}
						else if( errorCode == (int)ErrorCode.EC_PLATFORM_INVALID_SERVER_RESPONSE ){
							erroeState = LOGIN_ERROR_STATE.FAILED_INVALID_SERVER_RESPONSE;
						}
						else if( 0 < errorMsg.IndexOf("FAILED_WEB_LOGIN") ){
							erroeState = LOGIN_ERROR_STATE.FAILED_WEB_LOGIN;
						}
					}
					endcb(false,loginState,erroeState);
				}
			};
			api.login(LGCoreLite.LoginInfo.buildLineLoginInfo());
		} 
		else {
			endcb(false,LGCoreLite.LGCLoginState.LGCLoginstateFail,LOGIN_ERROR_STATE.NULL_API_INSTANCE);
		}
		}
	}

	/// <summary>
	/// Does not contact the library: the state moves through REQUEST_GUEST_LOGIN straight to
	/// GUEST_LOGIN, and success is reported at once.
	/// </summary>
	public void RequestGuestLogin(string _strAppUserID,GuestLoginResponse endcb )
	{
		if( m_Initialized == false ){ endcb(false); return; }
		
		m_LoginState = LOGIN_STATE.REQUEST_GUEST_LOGIN;
		m_LoginState = LOGIN_STATE.GUEST_LOGIN;
		endcb(true);
	}

	/// <summary>
	/// Removes the stored auth through the library when an instance exists, then calls PostLogout;
	/// the local token, profile and state fields are left as they are.
	/// </summary>
	public void RequestDeleteAuthInfo()
	{
		using (LGCoreLite.LGCoreLiteAPI api = LGCoreLite.LGCoreLiteAPIFactory.getInstance()) {
			if(null != api) {
				api.deleteAuthInfo();
			}
		}
		PostLogout ();
	}
	/// <summary>
	/// Clears the stored profile before the init check, so a call before init still drops any
	/// profile; on success the profile from the library replaces it.
	/// </summary>
	public void RequestGetUserProfile(GetUserProfileResponse endcb)
	{
		AppLog("LineUserProfile::Start GetUserProfile...");
		m_UserProfile = null;
		
		if( m_Initialized == false ){ endcb(false); return; }
		
		using (LGCoreLite.LGCoreLiteAPI api = LGCoreLite.LGCoreLiteAPIFactory.getInstance()) {
			if(null != api) {
                    api.getUserProfile (
                       delegate (bool isSuccess, LGCoreLite.UserProfile myProfile, LGCoreLite.Error error) {
                            AppLog( "LineUserProfile::getUserProfile callback: " + isSuccess );
                            // endcb is called only for a success that carries a profile or for a
                            // failure that carries an error; other combinations leave it uncalled.
                            if( isSuccess ){
                                if(myProfile != null ) {
                                    m_UserProfile = myProfile;
                                    endcb(isSuccess);
                                }
                            }
                            else if( error!= null ) {
                                endcb(isSuccess);
                                AppLog("LineManager::Error[" + error.getCode () + "]: " + error.getMessage ());
                            }
                            AppLog("LineManager::[main-thread] getUserProfile callback finished.");
                        }
                    );
			}
		}
	}
	
	/// <summary>
	/// Offsets and sizes of zero or less are raised to 1 before the init check; for example, (0,
	/// -5) becomes (1, 1).
	/// </summary>
	public void RequestGetUserFriends( int _offset, int _size, GetUserFriendsResponse endcb )
	{
		AppLog("LineManager::Start GetUserFriends( " + _offset + ", " + _size + " )");
		
		if( _offset <= 0 ){ _offset = 1; }
		if( _size <= 0 ){ _size = 1; }
		
		if( m_Initialized == false ){ endcb(false,null); return; }

		using (LGCoreLite.LGCoreLiteAPI api = LGCoreLite.LGCoreLiteAPIFactory.getInstance()) {
			if(null != api) {
				api.getUserFriends(_offset, _size, delegate (bool isSuccess, int offset, int limit, int total, LGCoreLite.UserProfileList userProfileList, LGCoreLite.Error error) {
					AppLog("LineManager::getUserFriends callback: " + isSuccess);
					
                        // Stores the total from the callback even on failure; GetUserFriendMax
                        // returns this value.
                        m_UserFriendMax = total;

						if(isSuccess) {
							endcb(isSuccess, userProfileList);
						}
						else if(null != error)
						{
							endcb(false, null);
							AppLog("LineManager::Error[" + error.getCode() + "]: " + error.getMessage());
						}
				});
			}
		}
	}
	
	/// <summary>
	/// Uses the same paging clamp as RequestGetUserFriends, but endcb always receives the
	/// callback's success flag and list, and the total is not stored.
	/// </summary>
	public void RequestGetGameFriends( int _offset, int _size, GetGameFriendsResponse endcb)
	{
		AppLog("LineManager::Start GetGameFriends( " + _offset + ", " + _size + " )");
		
		if( _offset <= 0 ){ _offset = 1; }
		if( _size <= 0 ){ _size = 1; }
		
		if( m_Initialized == false ){ endcb(false,null); return; }
		
		using (LGCoreLite.LGCoreLiteAPI api = LGCoreLite.LGCoreLiteAPIFactory.getInstance()) {
			if(null != api) {
				api.getGameFriends(_offset, _size, delegate(bool isSuccess, int offset, int limit, int total, LGCoreLite.UserProfileList userProfileList, LGCoreLite.Error error) {
					AppLog("LineManager::getGameFriends callback: " + isSuccess);

						endcb(isSuccess, userProfileList);
					
						if(isSuccess) {
						}
						else if(null != error)
						{
							AppLog("LineManager::Error[" + error.getCode() + "]: " + error.getMessage());
						}
				});
			}
		}
	}
	
	/// <summary>
	/// Empty hooks: PostLogin runs after a successful RequestLogin, and PostLogout runs after auth
	/// deletion, a retry-login notice, root detection, and a failed login that carries an error in
	/// Init's handler.
	/// </summary>
	private static void PostLogin()
	{
	}
	private static void PostLogout()
	{
	}
	
	/// <summary>
	/// Called for litmus states that ask for termination; it only logs.
	/// </summary>
	private static void Quit()
	{
		AppLog("LineManager::Quit");
	}

		/// <summary>
		/// Every log line in the class passes through here to AppDebug.Log.
		/// </summary>
		private static void AppLog(string _mes)
		{
		AppDebug.Log( _mes );
		}
	
	/// <summary>
	/// Runs from the Procedure: if not yet initialized, it creates the API instance, installs the
	/// static callbacks and calls api.init; whatever the outcome, it clears m_Proc.Func, so it is
	/// not retried.
	/// </summary>
	private void Init()
	{
		AppLog("LineManager::Initializing: " + m_ApplicationID + ", " + m_LogLevel + ", " + m_TimeoutInterval);
		
		if( m_Initialized == false )
		{
			using (LGCoreLite.LGCoreLiteAPI api = LGCoreLite.LGCoreLiteAPIFactory.createInstance()) {
				if(null != api) {
					LGCoreLite.LGCoreLiteAPI.OnRetryLogin = delegate(){
						PostLogout ();
					};
					// A rooted device triggers PostLogout; unknown, cheat, modification and
					// BlueStack states call Quit; a clear state only logs.
					LGCoreLite.LGCoreLiteAPI.OnLitmusState = delegate(LGCoreLite.LGCLitmusState litmusState){
						AppLog( "LineManager::OnLitmusState: " + litmusState );
						switch(litmusState){
				            case LGCoreLite.LGCLitmusState.LGCLitmusClear:
				                AppLog( "LineManager::Restart the game if it has been stopped by previous LGCoreLiteAPI.OnLitmusState." );
				               	break;
				            case LGCoreLite.LGCLitmusState.LGCLitmusRoot:
				                // The device has been rooted.
				                AppLog( "LineManager::Stop the game!" );
				                PostLogout ();
								break;
				            case LGCoreLite.LGCLitmusState.LGCLitmusUnknown:
				            case LGCoreLite.LGCLitmusState.LGCLitmusCheat:
				            case LGCoreLite.LGCLitmusState.LGCLitmusAppModification:
				            case LGCoreLite.LGCLitmusState.LGCLitmusBlueStack:
				                AppLog( "LineManager::Terminate the game!" );
				                Quit ();
				                break;
						}
					};

					// Default login handler until RequestLogin replaces it: on success it stores
					// the profile but not the token or state, and on a failure that carries an
					// error it calls PostLogout.
					LGCoreLite.LGCoreLiteAPI.OnLoginResult = delegate(LGCoreLite.LGCLoginState loginState, LGCoreLite.UserAuth authInfo, LGCoreLite.Error error) {
						AppLog("LineManager::OnLoginResult: [" +  loginState +  "] " + authInfo);
						if(loginState == LGCoreLite.LGCLoginState.LGCLoginstateSuccess) {
							if(null != authInfo) {
								AppLog("LineManager::access token: " + (string.IsNullOrEmpty(authInfo.getAccessToken()) ? "(none)" : "(received)"));
								if(null != authInfo.getUserProfile()) {
									m_UserProfile = authInfo.getUserProfile();
									AppLog("LineManager::profile: { "  + authInfo.getUserProfile().getUserId() + ",  "  + authInfo.getUserProfile().getDisplayName() + ",  "  + authInfo.getUserProfile().getPictureUrl()+ ",  "  + authInfo.getUserProfile().getStatusMessage() + " }");
								}
							}
						} else {
							if(null != error) {
								AppLog("LineManager::Error[" + error.getCode() + "]: " + error.getMessage());
								
								PostLogout ();
							}
						}
					};

					AppLog("LineManager::Initializing: " + m_ApplicationID + ", " + m_LogLevel + ", " + m_TimeoutInterval);
					// Only LGCInitStateSucceed sets m_Initialized; any other state leaves the
					// gated requests failing.
					LGCoreLite.LGCInitState initState = api.init(m_ApplicationID, m_LogLevel, m_Phase, m_TimeoutInterval);
					if(initState == LGCoreLite.LGCInitState.LGCInitStateSucceed) {
						AppLog("LineManager::LGCoreLiteAPI Initialization Success");
						m_Initialized = true;
					} else {
						AppLog("LineManager::LGCoreLiteAPI Initialization Failed: " + initState);
					}
				} else{ AppLog("LineManager::Initialization Failed: Cannot create LGCoreLiteAPI instance"); }
			}
		}
		m_Proc.Func = null;
	}
	
	protected override void OnSingletonAwake()
	{
	}
	
	protected override void OnSingletonDestroy()
	{
	}
	
		/// <summary>
		/// Sends one message to a single recipient, with the given template ID and _strMessage
		/// under the "text" key of the main-text map. endcb gets false only when the callback
		/// reports failure with an error; a failure without an error is reported as true.
		/// </summary>
		public void SendMessage( string _strTemplateId, string _strMessage, string requestUserID, SendMessageResponse endcb )
		{
			if( m_Initialized == false ){ endcb(false); return; }
			
			StringList to = null;
		Message msgToSend = null;
		
		to = new LGCoreLite.StringList();
		to.Add (requestUserID);
		msgToSend = new LGCoreLite.Message();
		msgToSend.setTemplateId(_strTemplateId);
		StringStringMap payload = new LGCoreLite.StringStringMap();
		payload["text"] = _strMessage;
		msgToSend.setMainText(payload);
		
		AppLog ("LineManager::SendMessage(\n to:" + to + "\n message: " + msgToSend + "\n)");
		
		using (LGCoreLite.LGCoreLiteAPI api = LGCoreLite.LGCoreLiteAPIFactory.createInstance()) {
		if(null != api) {
					api.sendMessage(to, msgToSend, delegate (bool isSuccess, LGCoreLite.Error error) {
						AppLog("LineManager::sendMessage callback: " + isSuccess);
						if(!isSuccess && null != error) {
							AppLog("Error[" + error.getCode () + "]: " + error.getMessage ());
							endcb( false );
						}
						else {
							endcb( true );
						}
					});
		}
		}
		}
		
		/// <summary>
		/// Does not check m_Initialized. An invalid session deletes the stored auth before
		/// endcb(false), and any error yields false whatever isValid says.
		/// </summary>
		public void checkAuthValid( checkAuthValidResponse endcb )
		{
			using (LGCoreLite.LGCoreLiteAPI api = LGCoreLite.LGCoreLiteAPIFactory.createInstance()) {
		 if(null != api) {
			 api.isAuthValid( delegate( bool isValid, LGCoreLite.Error error ) {
					if(null == error){
						AppLog("LineManager::IsAuthValid: " + isValid);
						if(!isValid) {
							RequestDeleteAuthInfo();
						}

						endcb( isValid );
					}
					else{
						AppLog("LineManager::call isAuthValid encountered unexpected error, don't relu on the isValid result");
						endcb( false );
					}
				});
		 }
			}
		}
}
