// Example (README): the app-module kit (002_part) used as an app uses it. Nothing in the game subclasses
// SysNoahFacade or URLSchemeManager, so this scene does: Noah connects and commits (the SDK stand-in answers
// through SysNoahHandler's JSON callbacks), then the URL-scheme list the device left is analysed and erased;
// the app's NoahInitSequence sets the GUID and its PnoteInitSequence registers the ids and the Noah ID.
// Run: printf 'frames 10\nquit\n' | dotnet run --project host -- KitExample
using System;
using UnityEngine;

static class KitExample
{
	class AppNoahFacade : SysNoahFacade
	{
		public override string Consumer_key { get { return "example-consumer"; } }
		public override string Secret_key { get { return "example-secret"; } }
		public override string Action_id { get { return "first_boot"; } }
		public override string GUID { get { return "example-user"; } }
	}

	class AppNoahInitSequence : NoahInitSequence
	{
		protected override void OnSetGUIDSuccess(string noahID)
		{
			Debug.Log("KitExample: GUID set, Noah ID " + noahID);
		}
	}

	class AppPnoteInitSequence : PnoteInitSequence
	{
		public override string APP_ID { get { return "example-app"; } }
		public override string SECRET_KEY { get { return "example-pnote-secret"; } }
		public override string SENDER_ID { get { return "example-sender"; } }
		public override string ACCOUNT_ID { get { return "example-user"; } }
	}

	class AppURLSchemeManager : URLSchemeManager
	{
		public override bool URLSchemeAnalyze(string urlScheme, Action<bool> resultCallback)
		{
			Debug.Log("KitExample: analysed " + urlScheme);
			resultCallback(true);
			return false;
		}
		public override bool IsRequestBusy() { return false; }
		public override bool IsAnalyzeProcessReady() { return true; }
	}

	public static void Build()
	{
		GameObject noah = new GameObject("Noah");
		noah.AddComponent<SysNoahHandler>();
		noah.AddComponent<AppNoahFacade>().OnCommitCompleted += r => Debug.Log("KitExample: committed, " + r);
		noah.AddComponent<AppNoahInitSequence>();
		noah.AddComponent<AppPnoteInitSequence>();

		// what the device's Java side would have answered and stored from the launch URL
		AndroidJavaObject.Answers["analyzeCustomScheme"] = true;
		AndroidJavaObject.Answers["isReady"] = true;
		PlayerPrefs.SetString("URLScheme", "sample.scheme://reward?id=1;sample.scheme://invite?id=2");
		new GameObject("URLScheme").AddComponent<AppURLSchemeManager>();
	}
}
