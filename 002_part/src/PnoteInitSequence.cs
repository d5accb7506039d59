/*
 * Runs Pnote setup as a per-frame step sequence held in a Procedure: Start installs Init, and each
 * Update executes the current step. Init stores the app id, secret key and sender id in
 * AppPreference, hooks Noah id registration onto SysNoahFacade's connect event, and hands over to
 * WaitAccount. WaitAccount polls each frame until ACCOUNT_ID is non-empty, registers it as the
 * GUID and ends the sequence. Subclasses supply the four values by overriding the properties,
 * which return empty strings here.
 */
using UnityEngine;
using System;
using NoahUnity;

public class PnoteInitSequence : MonoBehaviour {
	#region Data members
	private Procedure m_Proc;
	public virtual string APP_ID { get{ return String.Empty;} }
	public virtual string SECRET_KEY { get{ return String.Empty;} }
	public virtual string SENDER_ID { get{ return String.Empty;} }
	public virtual string ACCOUNT_ID { get{ return String.Empty;} }
	#endregion

	#region Monobehaviour
	void Awake()
	{
	}
	
	void Start()
	{
		m_Proc = new Procedure ();
		m_Proc.Func = Init;
	}
	
	void Update()
	{
		m_Proc.Execute();
	}

	void OnDestroy()
	{
		// Instance can be null when this object is destroyed, so the unsubscribe is guarded.
		if(SysNoahFacade.Instance!=null)
		SysNoahFacade.Instance.OnConnectCompleted-=InitNoahID;

	}
	#endregion

	#region Methods
	private void Init()
	{
		AppPreference.PnoteDefinition_setAappid(APP_ID);
		AppPreference.PnoteDefinition_setSecretkey(SECRET_KEY);
		AppPreference.PnoteDefinition_setSenderid(SENDER_ID);
		
		AppDebug.Log("Pnote setAappid   :+" + APP_ID);
		// Logs only whether a secret key is set, printing asterisks instead of its value.
		AppDebug.Log("Pnote setSecretkey:+" + (string.IsNullOrEmpty(SECRET_KEY) ? string.Empty : "****"));
		AppDebug.Log("Pnote setSenderid :+" + SENDER_ID);

		// Register NoahId to PNote
		if(SysNoahFacade.Instance!=null){
			SysNoahFacade.Instance.OnConnectCompleted += InitNoahID;
			if(SysNoahFacade.Connected) {
				// If the connect already succeeded before this subscription, the id is registered
				// now rather than waiting for another connect event.
				InitNoahID (SysNoahFacade.Instance.ConnectResultState);
			}
		}
							
		// Register Account Name to Pnote 
		m_Proc.Func = WaitAccount;
	}
	
	private void WaitAccount()
	{
		if( !string.IsNullOrEmpty(ACCOUNT_ID) )
		{
			string account = ACCOUNT_ID;
			
			PnoteHandler.InitGUID(account);
			AppDebug.Log("Pnote InitGUID :" + account);
			// A null step makes every later Execute a no-op, so the account is registered only
			// once.
			m_Proc.Func = null;
		}		
	}

	private void InitNoahID(Noah.ResultState result) {
		if (result == Noah.ResultState.Success && SysNoahFacade.Instance != null && SysNoahFacade.NoahID != null) {
                AppDebug.Log("Pnote registering NoahID : "+SysNoahFacade.NoahID);
			PnoteHandler.InitNoahID (SysNoahFacade.NoahID);
		}
	}
	#endregion
}
