/*
 * Receives SDK results as JSON strings through the NoahUnity.NoahHandlerInterface methods. Each
 * handler decodes its argument with NewJSON.JsonDecode into a Hashtable, parses the result field
 * as an integer, converts it with Noah.ConvertResultState and, for connect, commit, delete, GUID,
 * banner, review, reward and offer, raises the matching delegate. SysNoahFacade subscribes to
 * those delegates, stores each result and decides on retries. The get-point, purchase, used-point
 * and shop handlers decode and parse but raise nothing.
 */
using UnityEngine;
using System.Collections;

public class SysNoahHandler : SingletonBase<SysNoahHandler> , NoahUnity.NoahHandlerInterface
{
	#region Delegate Method

	/// <summary>
	/// The message is the action id for commit results and an empty string for every other result
	/// raised here.
	/// </summary>
	public delegate void OnHandlerCompleted (NoahUnity.Noah.ResultState result, string message);
	
	public OnHandlerCompleted OnConnectCompleted;
	public OnHandlerCompleted OnCommitCompleted;
	public OnHandlerCompleted OnBannerViewCompleted;
	public OnHandlerCompleted OnReviewCompleted;
	public OnHandlerCompleted OnSetGUIDCompleted;
	public OnHandlerCompleted OnOfferCompleted;
	public OnHandlerCompleted OnRewardCompleted;
	public OnHandlerCompleted OnDeleteCompleted;
	/// <summary>
	/// Raised by On15minutes only when something has subscribed.
	/// </summary>
	public System.Action On15minutesPaased;

	#endregion

	//15minutes
	public void On15minutes (){
		if (On15minutesPaased != null)
			On15minutesPaased ();
	}

	//Commit
	public void OnCommit(string arg){
		// Input that does not decode to a JSON object gives null, and the handler returns without
		// raising anything.
		var hashtable = NewJSON.JsonDecode (arg) as System.Collections.Hashtable;
		if (hashtable == null)
			return;
		
		// A missing key makes the Hashtable indexer return null, so ToString throws; a value that
		// is not an integer string makes int.Parse throw a FormatException. The same holds in
		// every handler below.
		string result = hashtable ["result"].ToString ();
		string action_id = hashtable ["action_id"].ToString ();

		switch (NoahUnity.Noah.ConvertResultState (int.Parse (result))) {
		case NoahUnity.Noah.ResultState.Unconnected:
			break;
		case NoahUnity.Noah.ResultState.Failure:
			break;
		case NoahUnity.Noah.ResultState.Success:
			break;
		case NoahUnity.Noah.ResultState.CommitOver:
			break;
		}

		// The result is parsed again here, and the action id is passed on as the message.
		if (OnCommitCompleted != null)
			OnCommitCompleted (NoahUnity.Noah.ConvertResultState (int.Parse (result)),action_id);
	}

	//Connect
	public void OnConnect(string arg){
		// Logs the raw result, then raises OnConnectCompleted with an empty message; SysNoahFacade
		// uses it to commit or retry.
		var hashtable = NewJSON.JsonDecode (arg) as System.Collections.Hashtable;
		if (hashtable == null)
			return;
		
		string result = hashtable ["result"].ToString ();
		AppDebug.Log ("OnConnect result:" + result);
		switch (NoahUnity.Noah.ConvertResultState (int.Parse (result))) {
		case NoahUnity.Noah.ResultState.Unconnected:
			break;
		case NoahUnity.Noah.ResultState.Failure:
			break;
		case NoahUnity.Noah.ResultState.Success:
			break;
		}
		
		if(OnConnectCompleted != null)OnConnectCompleted(NoahUnity.Noah.ConvertResultState(int.Parse(result)),string.Empty);
	}

	//Delete
	public void OnDelete(string arg){
		// Converts the result and raises OnDeleteCompleted with an empty message.
		var hashtable = NewJSON.JsonDecode (arg) as System.Collections.Hashtable;
		if (hashtable == null)
			return;
		
		string result = hashtable ["result"].ToString ();
		switch (NoahUnity.Noah.ConvertResultState (int.Parse (result))) {
		case NoahUnity.Noah.ResultState.Unconnected:
			break;
		case NoahUnity.Noah.ResultState.Failure:
			break;
		case NoahUnity.Noah.ResultState.Success:
			break;
		}
		
		if(OnDeleteCompleted != null)OnDeleteCompleted(NoahUnity.Noah.ConvertResultState(int.Parse(result)),string.Empty);
	}

	/// <summary>
	/// Decodes and parses the result but raises no delegate, so no subscriber hears of it.
	/// </summary>
	public void OnGetPoint(string arg){
		var hashtable = NewJSON.JsonDecode (arg) as System.Collections.Hashtable;
		if (hashtable == null)
			return;
		
		string result = hashtable ["result"].ToString ();
		switch (NoahUnity.Noah.ConvertResultState (int.Parse (result))) {
		case NoahUnity.Noah.ResultState.Unconnected:
			break;
		case NoahUnity.Noah.ResultState.Failure:
			break;
		case NoahUnity.Noah.ResultState.Success:
			break;
		}
	}

	//GetGUID成否
	public void OnGUID(string arg){
		// Raises OnSetGUIDCompleted; the facade stores the value in SetGUIDResultState, which
		// HasSetGUID and IsOfferEnable read.
		var hashtable = NewJSON.JsonDecode (arg) as System.Collections.Hashtable;
		if (hashtable == null)
			return;
		
		string result = hashtable ["result"].ToString ();
		switch (NoahUnity.Noah.ConvertResultState (int.Parse (result))) {
		case NoahUnity.Noah.ResultState.Unconnected:
			break;
		case NoahUnity.Noah.ResultState.Failure:
			break;
		case NoahUnity.Noah.ResultState.Success:
			break;
		}
		
		if(OnSetGUIDCompleted != null)OnSetGUIDCompleted(NoahUnity.Noah.ConvertResultState(int.Parse(result)),string.Empty);
	}

	//Iap結果
	public void OnPurchased(string arg){
		// Decodes and parses the result but raises no delegate.
		var hashtable = NewJSON.JsonDecode (arg) as System.Collections.Hashtable;
		if (hashtable == null)
			return;
		
		string result = hashtable ["result"].ToString ();
		switch (NoahUnity.Noah.ConvertResultState (int.Parse (result))) {
		case NoahUnity.Noah.ResultState.Unconnected:
			break;
		case NoahUnity.Noah.ResultState.Failure:
			break;
		case NoahUnity.Noah.ResultState.Success:
			break;
		}
	}

	/// <summary>
	/// Handles the widest set of results, including Mismatching and LackOfPoint, yet raises no
	/// delegate.
	/// </summary>
	public void OnUsedPoint(string arg){
		var hashtable = NewJSON.JsonDecode (arg) as System.Collections.Hashtable;
		if (hashtable == null)
			return;
		
		string result = hashtable ["result"].ToString ();
		switch (NoahUnity.Noah.ConvertResultState (int.Parse (result))) {
		case NoahUnity.Noah.ResultState.Unconnected:
			break;
		case NoahUnity.Noah.ResultState.Failure:
			break;
		case NoahUnity.Noah.ResultState.Success:
			break;
		case NoahUnity.Noah.ResultState.Mismatching:
			break;
		case NoahUnity.Noah.ResultState.LackOfPoint:
			break;
		}
	}

	//バナービュー結果
	public void OnBannerView(string arg){
		// Every converted result is raised, including Ok, Close and Change; the facade treats only
		// Success or Change as a displayed banner.
		var hashtable = NewJSON.JsonDecode (arg) as System.Collections.Hashtable;
		if (hashtable == null)
			return;
	
		string result = hashtable ["result"].ToString ();
		switch (NoahUnity.Noah.ConvertResultState (int.Parse (result))) {
		case NoahUnity.Noah.ResultState.Unconnected:
			break;
		case NoahUnity.Noah.ResultState.Failure:
			break;
		case NoahUnity.Noah.ResultState.Success:
			break;
		case NoahUnity.Noah.ResultState.Ok:
			break;
		case NoahUnity.Noah.ResultState.Close:
			break;
		case NoahUnity.Noah.ResultState.Change:
			break;
		}
		if(OnBannerViewCompleted != null)OnBannerViewCompleted(NoahUnity.Noah.ConvertResultState(int.Parse(result)),string.Empty);
	}

	//リードビュー結果
	public void OnReview(string arg){
		// Raises OnReviewCompleted with any converted result, Ok and Close included.
		var hashtable = NewJSON.JsonDecode (arg) as System.Collections.Hashtable;
		if (hashtable == null)
			return;
		
		string result = hashtable ["result"].ToString ();
		switch (NoahUnity.Noah.ConvertResultState (int.Parse (result))) {
		case NoahUnity.Noah.ResultState.Unconnected:
			break;
		case NoahUnity.Noah.ResultState.Failure:
			break;
		case NoahUnity.Noah.ResultState.Success:
			break;
		case NoahUnity.Noah.ResultState.Ok:
			break;
		case NoahUnity.Noah.ResultState.Close:
			break;
		}
		if(OnReviewCompleted != null)OnReviewCompleted(NoahUnity.Noah.ConvertResultState(int.Parse(result)),string.Empty);
	}

	//報酬ビュー結果
	public void OnRewardView(string arg){
		// Raises OnRewardCompleted with the converted result and an empty message.
		var hashtable = NewJSON.JsonDecode (arg) as System.Collections.Hashtable;
		if (hashtable == null)
			return;
		
		string result = hashtable ["result"].ToString ();
		switch (NoahUnity.Noah.ConvertResultState (int.Parse (result))) {
		case NoahUnity.Noah.ResultState.Unconnected:
			break;
		case NoahUnity.Noah.ResultState.Failure:
			break;
		case NoahUnity.Noah.ResultState.Success:
			break;
		}
		if(OnRewardCompleted != null)OnRewardCompleted(NoahUnity.Noah.ConvertResultState(int.Parse(result)),string.Empty);
		
	}

	//オファーウォール結果
	public void OnOffer(string arg){
		// Raises OnOfferCompleted with whatever result was converted, not only Success or Close.
		var hashtable = NewJSON.JsonDecode (arg) as System.Collections.Hashtable;
		if (hashtable == null)
			return;
		
		string result = hashtable ["result"].ToString ();
		switch (NoahUnity.Noah.ConvertResultState (int.Parse (result))) {
		case NoahUnity.Noah.ResultState.Success:
		case NoahUnity.Noah.ResultState.Close:
			break;
		}
		if(OnOfferCompleted != null)OnOfferCompleted(NoahUnity.Noah.ConvertResultState(int.Parse(result)),string.Empty);
	}

	//Shop結果
	public void OnShop(string arg){
		// Decodes and parses the result but raises no delegate.
		var hashtable = NewJSON.JsonDecode (arg) as System.Collections.Hashtable;
		if (hashtable == null)
			return;
		
		string result = hashtable ["result"].ToString ();
		switch (NoahUnity.Noah.ConvertResultState (int.Parse (result))) {
		case NoahUnity.Noah.ResultState.Success:
		case NoahUnity.Noah.ResultState.Close:
			break;
		}
		
	}
	
	/// <summary>
	/// Accepts the notification and performs no work.
	/// </summary>
	public void NoahBannerWallViewControllerDidFnish (string arg){
	
	}
}
