/*
 * Tracks one in-flight web request made through ServerWebRequestFacade and reports its outcome to
 * a single bool-and-response callback. Request marks the object Connecting and gives the facade
 * two callbacks. Both callbacks return the object to Wait, drop the tracked request and undo the
 * indicator count. Abort cancels the tracked request, clears the count and returns to Wait. The
 * finalizer calls Abort if the object is still connecting.
 */
using System;
using SERVER_TYPE = ServerWebRequestFunctions.SERVER_TYPE;


public class ConnectBase
{
	protected enum Mode
	{
		Wait,
		Connecting
	}
	protected Mode	m_Mode;
	private ServerWebRequest	m_CurrentWebRequest;
	/// <summary>
	/// Counts requests started with indicator true and never drops below zero: two such requests
	/// give 2, one finishing gives 1, and Abort gives 0.
	/// </summary>
	private int		m_Counter;

	public bool		IsConnecting	{ get{ return (this.m_Mode == Mode.Connecting); } }

	public ConnectBase()
	{
	}

	~ConnectBase()
	{
		if(this.IsConnecting)
		{
			this.Abort();
		}
	}

	public bool Request(ServerWebRequestFunctions req, Action<bool, ServerWebResponse> dlgt)
	{
		return this.Request(req, dlgt, false);
	}
	
	public bool Request(ServerWebRequestFunctions req, Action<bool, ServerWebResponse> dlgt, bool indicator)
	{
		return this.Request(req, dlgt, indicator, null);
	}

	public bool Request(ServerWebRequestFunctions req, Action<bool, ServerWebResponse> dlgt, bool indicator, ServerWebAccessManager.ErrorMessageHandler errmsgHandler)
	{
		return this.Request(req, dlgt, indicator, errmsgHandler, null);
	}
	
	/// <summary>
	/// Only the latest request is kept for Abort; the result is always true.
	/// </summary>
	public bool Request(ServerWebRequestFunctions req, Action<bool, ServerWebResponse> dlgt, bool indicator, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal)
	{
		this.m_Mode = Mode.Connecting;

		if(indicator)
		{
			this.m_Counter++;
		}
		
		this.m_CurrentWebRequest = ServerWebRequestFacade.Request(
			(SERVER_TYPE serverType) =>
			{
				this.m_Mode = Mode.Wait;
				this.m_CurrentWebRequest = null;
				if(indicator && this.m_Counter > 0)
				{
					this.m_Counter--;
				}
				ServerWebResponse response = ServerWebAccessManager.Instance(serverType).GetResponseData();
				// The first callback skips dlgt for a null or failed response; the second always
				// calls it with false, even when the response is null.
				if(response != null)
				{
					if(response.IsSuccess() && dlgt != null)
					{
						dlgt(true, response);
					}
				}
			},
			(SERVER_TYPE serverType) =>
			{
				this.m_Mode = Mode.Wait;
				this.m_CurrentWebRequest = null;
				if(indicator && this.m_Counter > 0)
				{
					this.m_Counter--;
				}
				ServerWebResponse response = ServerWebAccessManager.Instance(serverType).GetResponseData();
				if(dlgt != null)
				{
					dlgt(false, response);
				}
			}, 
			req, 
			errmsgHandler,
			errmsgHandlerFatal
		);
		return true;
	}

	public void Abort()
	{
		while(this.m_Counter > 0)
		{
			this.m_Counter--;
		}
		if(this.m_CurrentWebRequest != null)
		{
			ServerWebRequestFacade.Abort(this.m_CurrentWebRequest);
			this.m_CurrentWebRequest = null;
		}

		this.m_Mode = Mode.Wait;
	}
}
