/*
 * Drives a one-time GUID registration with SysNoahFacade through a per-frame Procedure. Start and
 * every resume queue Init, and Update retries it each frame until the facade is connected. Init
 * then stops if the GUID is already set, or calls SetGUID, subscribes to its completion and waits
 * in an empty step until OnSetGUIDCompleted retries or stops.
 */
using NoahUnity;

public class NoahInitSequence : SingletonBase<NoahInitSequence>
{
	private Procedure m_Proc = new Procedure();
	
	private void Start()
	{
		m_Proc.Func = Init;
	}
	
	private void Update()
	{
		m_Proc.Execute();
	}
	
	public void OnApplicationPause( bool pauseStatus )
	{
		// Resuming requeues Init, which clears itself at once when Noah is unavailable or the GUID
		// is already set.
		if( pauseStatus == false ){ m_Proc.Func = Init; }
	}
	
	protected override void OnSingletonAwake()
	{
	}
	
	protected override void OnSingletonDestroy()
	{
	}
	
	protected virtual void OnSetGUIDSuccess( string noahID )
	{
	}
	
	private void Init()
	{
		if(SysNoahFacade.IsNoahUnavailable){
			m_Proc.Func = null;
			return;
		}
		
		// Init stays queued while unconnected, or while the GUID is empty, so the check repeats
		// every frame.
		if( SysNoahFacade.Connected == false ){ return; }
		
		if( SysNoahFacade.HasSetGUID ){
			m_Proc.Func = null;
		}
		else if( string.IsNullOrEmpty( SysNoahFacade.Instance.GUID ) == false )
		{
			SysNoahFacade.Instance.SetGUID();
			SysNoahFacade.Instance.OnSetGUIDCompleted += this.OnSetGUIDCompleted;
			m_Proc.Func = WaitSetGUID;
		}
	}
	
	private void WaitSetGUID()
	{
	}

	/// <summary>
	/// Unsubscribes first, so each SetGUID call is handled once; Unconnected requeues Init, while
	/// Success and Failure end the sequence.
	/// </summary>
	private void OnSetGUIDCompleted( Noah.ResultState resultState )
	{
		AppDebug.Log( "NoahInitSequence::OnSetGUIDComplete: resultStatus=" + resultState );
		
		SysNoahFacade.Instance.OnSetGUIDCompleted -= this.OnSetGUIDCompleted;
		
		switch( resultState ){
		case Noah.ResultState.Unconnected:
			m_Proc.Func = Init;
			break;
		case Noah.ResultState.Success:
			if( string.IsNullOrEmpty(SysNoahFacade.NoahID) == false ){
				OnSetGUIDSuccess( SysNoahFacade.NoahID );
			}
			else{
			}
			m_Proc.Func = null;
			break;
		case Noah.ResultState.Failure:
				m_Proc.Func = null;
			break;
		}
	}

	/// <summary>
	/// Unsubscribes, then shows the reward view when the reward count is non-zero.
	/// </summary>
	private void OnCommitCompleted( Noah.ResultState resultState )
	{
		AppDebug.Log("NoahInitSequence::OnCommitCompleted: resultStatus=" + resultState);
		SysNoahFacade.Instance.OnCommitCompleted -= this.OnCommitCompleted;
		var rewardNum = Noah.Instance.GetRewardNum();
		if (rewardNum != 0) {
			SysNoahFacade.Instance.ShowRewardView();
		}
	}
}
