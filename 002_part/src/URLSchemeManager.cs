/*
 * Runs a per-frame state machine that reads URL schemes queued in PlayerPrefs as one delimited
 * string and hands them to a subclass one at a time. Start sets Init as the step, and Update runs
 * whichever step m_Proc holds, moving from Init to WaitAnalyze to SendURLScheme. Resuming the app
 * restarts at Init unless a request is busy. A scheme is erased only after its callback reports
 * completion, and then the next one is sent.
 */
using System;

public abstract class URLSchemeManager : SingletonBase<URLSchemeManager>
{
	/// <summary>
	/// Func holds the current step, and null means idle, which IsExecProces reports as false.
	/// </summary>
	Procedure m_Proc = new Procedure(null);

	public virtual string CustomScheme {
		get { return "sample.scheme"; }
	}
	
	public virtual string PrefsKeyCustomScheme {
		get { return "URLScheme"; }
	}
	
	public virtual string CustomSchemeDelimiter {
		get { return ";"; }
	}

	protected URLSchemeManager()
	{
	}

	protected virtual void Start()
	{
		this.m_Proc.Func = Init;
	}

	protected virtual void Update()
	{
		this.m_Proc.Execute();
	}
	
	protected virtual void OnApplicationPause(bool pauseStatus)
	{
		if (pauseStatus) {
			AppDebug.Log("URLSchemeManager:Suspending...");
		}
		else {
			AppDebug.Log("URLSchemeManager:Resuming...");
			// Skipped while IsRequestBusy is true, so a pending analysis is not restarted from
			// Init.
			if (!IsRequestBusy()) {
				this.m_Proc.Func = this.Init;
			}

		}
	}
	
	public string GetURLScheme()
	{
		string ret =  null;
		string[] urlStrings = this.getURLSchemeList();
		
		if (urlStrings != null && urlStrings.Length > 0) {
			ret = urlStrings[0];
			AppDebug.Log(this.PrefsKeyCustomScheme + "=" + ret);
		}
		else {
			AppDebug.Log(this.PrefsKeyCustomScheme + "=(none)");
		}
		
		return ret;
	}

	public void EraseURLScheme(string url_scheme)
	{
		string[] urls = this.getURLSchemeList();
		if (urls != null && urls.Length > 0) {
			// Removes every entry equal to url_scheme, not only the first. For example, "a;b;a"
			// minus "a" leaves "b".
			string[] result = Array.FindAll<string>(urls, s => s != url_scheme);
			this.setURLSchemeList(result);
		}
	}

	public bool IsReady()
	{
		return URLSchemeHandler.IsReady();
	}
	
	public bool IsExecProces()
	{
        return this.m_Proc.Func != null;
	}

	public int GetURLSchemeNum()
	{
		string[] urlStrings = this.getURLSchemeList();
		return (urlStrings != null) ? urlStrings.Length : 0;
	}

	private string[] getURLSchemeList()
	{
		string urlString = URLSchemeHandler.GetURLSchemeList(this.PrefsKeyCustomScheme);
		if (!string.IsNullOrEmpty(urlString)) {
			// Empty entries are dropped, so "a;;b;" yields two items.
			return urlString.Split(new string[]{CustomSchemeDelimiter}, StringSplitOptions.RemoveEmptyEntries);
		}
		
		return null;
	}
	
	private void setURLSchemeList(string[] urlStrings)
	{
		string urlString = string.Empty;
		// A null or empty list stores an empty string, which getURLSchemeList reads back as null.
		if (urlStrings != null && urlStrings.Length > 0) {
			urlString = string.Join(CustomSchemeDelimiter, urlStrings);
		}
		
		URLSchemeHandler.SetURLSchemeList(this.PrefsKeyCustomScheme, urlString);
	}

	private void Init()
	{
		AppPreference.URLSchemeDefinition_setCustomScheme(this.CustomScheme);
        AppPreference.URLSchemeDefinition_setPrefsKeyCustomScheme(this.PrefsKeyCustomScheme);
        AppPreference.URLSchemeDefinition_setCustomSchemeDelimiter(this.CustomSchemeDelimiter);

		// On false, Func stays Init and the call repeats on the next frame.
		if (URLSchemeHandler.AnalyzeCustomScheme()) {
			this.m_Proc.Func = this.WaitAnalyze;
		}
	}

	private void WaitAnalyze()
	{
		if (URLSchemeHandler.IsReady()) {
			AppDebug.Log("URLSchemeHandler ready");
			this.m_Proc.Func = SendURLScheme;
		}
	}

	private void SendURLScheme()
	{
		if (!IsAnalyzeProcessReady()) {
			return;
		}

		string url = this.GetURLScheme();
		if (url != null) {
			AppDebug.Log("url = " + url);
			// A true return clears Func, so nothing runs until the callback restores SendURLScheme
			// after erasing the handled scheme. A false return leaves Func as SendURLScheme, so
			// the same url is retried on the next frame. A callback passing false leaves Func null
			// and stops processing.
			if (URLSchemeAnalyze(url, delegate(bool transactionComplete) {
				if (transactionComplete) {
					this.EraseURLScheme(url);
					this.m_Proc.Func = this.SendURLScheme;
				}
			})) {
				this.m_Proc.Func = null;
			}
		}
		else {
			AppDebug.Log("url = (null)");
			this.m_Proc.Func = null;
		}
	}

	public abstract bool URLSchemeAnalyze(string urlScheme, Action<bool> resultCallback);
	
	public abstract bool IsRequestBusy();

	public abstract bool IsAnalyzeProcessReady();

	protected override void OnSingletonAwake()
	{
	}

	protected override void OnSingletonDestroy()
	{
	}
}
