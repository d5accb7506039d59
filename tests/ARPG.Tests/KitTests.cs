/*
 * Exercises the support kit without a scene: Procedure, the URL scheme queue kept in PlayerPrefs,
 * and the Noah and Pnote start-up components. Each test gets its own temporary PlayerPrefs file
 * and empty AndroidJavaObject tables, Answers holding the value returned per Java method name and
 * Calls the calls made; Dispose empties them and deletes the file. The nested classes supply the
 * fixed keys and ids the components read and record what they report back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using NoahUnity;
using UnityEngine;
using Xunit;

[Collection("Engine")]
public class KitTests : IDisposable
{
	readonly string m_prefs = Path.GetTempFileName();

	public KitTests()
	{
		Player.Reset();
		PlayerPrefs.SetPath(m_prefs);
		AndroidJavaObject.Answers.Clear();
		AndroidJavaObject.Calls.Clear();
	}

	public void Dispose()
	{
		Player.Reset();
		AndroidJavaObject.Answers.Clear();
		AndroidJavaObject.Calls.Clear();
		File.Delete(m_prefs);
	}

	class SchemeManager : URLSchemeManager
	{
		public List<string> analysed = new List<string>();

		// handles its own scheme at once; stops at another one (left in the list)
		public override bool URLSchemeAnalyze(string urlScheme, Action<bool> resultCallback)
		{
			analysed.Add(urlScheme);
			bool ours = urlScheme.StartsWith(CustomScheme + "://");
			resultCallback(ours);
			return !ours;
		}
		public override bool IsRequestBusy() { return false; }
		public override bool IsAnalyzeProcessReady() { return true; }
	}

	class AppNoahFacade : SysNoahFacade
	{
		public override string Consumer_key { get { return "consumer"; } }
		public override string Secret_key { get { return "secret"; } }
		public override string Action_id { get { return "first_boot"; } }
		public override string GUID { get { return "user-1"; } }
	}

	class AppNoahInit : NoahInitSequence
	{
		public string noahID;
		protected override void OnSetGUIDSuccess(string noahID) { this.noahID = noahID; }
	}

	class AppPnoteInit : PnoteInitSequence
	{
		public override string APP_ID { get { return "app-1"; } }
		public override string SECRET_KEY { get { return "secret-1"; } }
		public override string SENDER_ID { get { return "sender-1"; } }
		public override string ACCOUNT_ID { get { return "user-1"; } }
	}

	static AppNoahFacade NoahObject()
	{
		GameObject noah = new GameObject("Noah");
		noah.AddComponent<SysNoahHandler>();
		return noah.AddComponent<AppNoahFacade>();
	}

	[Fact]
	public void ProcedureRunsItsStepsInOrder()
	{
		var order = new List<string>();
		var proc = new Procedure(() => order.Add("first"));
		proc.Execute();
		// Setting Func does not run it, only the next Execute does; setting FuncExec runs it at
		// once, so third appears with no further Execute.
		proc.Func = () => order.Add("second");
		Assert.Equal(new[] { "first" }, order);
		proc.Execute();
		proc.FuncExec = () => order.Add("third");
		Assert.Equal(new[] { "first", "second", "third" }, order);
	}

	[Fact]
	public void URLSchemeListIsSplitAnalysedAndHandledOnesErased()
	{
		AndroidJavaObject.Answers["analyzeCustomScheme"] = true;
		AndroidJavaObject.Answers["isReady"] = true;
		// Four entries split on the delimiter: the handled a and b are erased from the front, and
		// the rest, from the entry that stopped analysis, is written back.
		PlayerPrefs.SetString("URLScheme", "sample.scheme://a;sample.scheme://b;other://c;sample.scheme://d");
		var manager = new GameObject("URLScheme").AddComponent<SchemeManager>();
		Player.Step(10);
		Assert.Equal(new[] { "sample.scheme://a", "sample.scheme://b", "other://c" }, manager.analysed);
		Assert.Equal("other://c;sample.scheme://d", PlayerPrefs.GetString("URLScheme"));
		Assert.False(manager.IsExecProces());
		Assert.Equal(";", PlayerPrefs.GetString(AppPreference.URLSchemeCustomSchemeDelimiter));
	}

	[Fact]
	public void NoahConnectsThenCommitsAndRetriesALostConnection()
	{
		AppNoahFacade facade = NoahObject();
		var commits = new List<Noah.ResultState>();
		facade.OnCommitCompleted += r => commits.Add(r);
		Assert.True(Player.RunUntil(() => commits.Count == 1, 10));
		Assert.True(SysNoahFacade.Connected);
		Assert.Equal(Noah.ResultState.Success, commits[0]);

		// Result 2 from OnConnect counts as a lost connection.
		facade.SendMessage("OnConnect", "{\"result\":2}");
		Assert.False(SysNoahFacade.Connected);
		// Five frames short of the retry interval it is still down; the retry then reconnects and
		// commits a second time.
		Player.Step((int)(facade.connectRetryInterval / Time.deltaTime) - 5);
		Assert.False(SysNoahFacade.Connected);
		Assert.True(Player.RunUntil(() => commits.Count == 2, 20));
		Assert.True(SysNoahFacade.Connected);
		Assert.False(SysNoahFacade.IsNoahUnavailable);
	}

	[Fact]
	public void SysNoahHandlerPassesTheConvertedResultToItsDelegate()
	{
		var handler = new GameObject("Noah").AddComponent<SysNoahHandler>();
		var got = new List<string>();
		handler.OnCommitCompleted += (r, message) => got.Add(r + " " + message);
		// Result 3 converts to CommitOver with the action id as message; the unparsable string
		// reaches no delegate.
		handler.SendMessage("OnCommit", "{\"result\":3,\"action_id\":\"stage_clear\"}");
		handler.SendMessage("OnCommit", "not json");
		Assert.Equal(new[] { "CommitOver stage_clear" }, got);
	}

	[Fact]
	public void PnoteStoresItsIdsAndRegistersTheNoahIDOnceTheGUIDIsSet()
	{
		GameObject noah = NoahObject().gameObject;
		AppNoahInit init = noah.AddComponent<AppNoahInit>();
		new GameObject("Pnote").AddComponent<AppPnoteInit>();
		// The Noah id is only reported once the GUID has been set; the Pnote component then
		// registers it and the account id through Java calls.
		Assert.True(Player.RunUntil(() => init.noahID != null, 20));
		Assert.Equal("noah-standin", init.noahID);
		Assert.True(SysNoahFacade.HasSetGUID);
		Assert.Equal("app-1", PlayerPrefs.GetString(AppPreference.PnoteAppid));
		Assert.Equal("secret-1", PlayerPrefs.GetString(AppPreference.PnoteSecretkey));
		Assert.Equal("sender-1", PlayerPrefs.GetString(AppPreference.PnoteSenderid));
		Assert.Contains("RegisterNoahID(noah-standin)", AndroidJavaObject.Calls);
		Assert.Contains("RegisterGUID(user-1)", AndroidJavaObject.Calls);
	}
}
