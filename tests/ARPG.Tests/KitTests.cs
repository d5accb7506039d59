using System;
using System.Collections.Generic;
using System.IO;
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
	}

	public void Dispose()
	{
		Player.Reset();
		AndroidJavaObject.Answers.Clear();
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

	[Fact]
	public void ProcedureRunsItsStepsInOrder()
	{
		var order = new List<string>();
		var proc = new Procedure(() => order.Add("first"));
		proc.Execute();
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
		PlayerPrefs.SetString("URLScheme", "sample.scheme://a;sample.scheme://b;other://c;sample.scheme://d");
		var manager = new GameObject("URLScheme").AddComponent<SchemeManager>();
		Player.Step(10);
		Assert.Equal(new[] { "sample.scheme://a", "sample.scheme://b", "other://c" }, manager.analysed);
		Assert.Equal("other://c;sample.scheme://d", PlayerPrefs.GetString("URLScheme"));
		Assert.False(manager.IsExecProces());
		Assert.Equal(";", PlayerPrefs.GetString(AppPreference.URLSchemeCustomSchemeDelimiter));
	}
}
