/*
 * Builds the client side of eleven guild server calls, each as a request class paired with a
 * response class. A caller gets a request through its static Create, whose private constructor
 * stores the arguments and registers the instance RequestFactory and the static ResponseFactory as
 * delegates on the ServerWebRequestFunctions base. When RequestFactory runs, it passes
 * NetworkContext.baseURL to RequestFactory_Common, which appends the call's ".do" name, copies the
 * stored fields into a WWWForm as text and returns a configured ServerWebRequest. ResponseFactory
 * hands out a fresh response whose ParseResponse steps a per-type ServerResponseParseHelper
 * coroutine and records any exception it throws through SetException.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//====================
// ギルドデータ更新(Action)
//====================
public class GuildDataUpdateActionRequest : ServerWebRequestFunctions
{

	/// <summary>
	/// Sent as decimal text, so a guild_id of 42 goes out as the form value "42".
	/// </summary>
	public long		guild_id;	// ギルドＩＤ
	/// <summary>
	/// This string and comment below are added to the form unchanged; this class does no length,
	/// empty or content check, so any validation must happen before Create is called.
	/// </summary>
	public string	name;	// ギルド名
	public string	comment;	// ギルド説明文
	/// <summary>
	/// This int and the three after it are forwarded as decimal text with no range check in this
	/// class, so whatever value the caller passes reaches the server as given.
	/// </summary>
	public int		permit_flg;	// フラグ
	public int		guild_style;	// ロールプレイ設定（参加するNPC)
	public int		active_time;	// アクティブ時間
	public int		exp_recruit;	// 経験値制約
	/// <summary>
	/// Private, so instances can only come from Create; both factory delegates are wired here,
	/// before any field is assigned.
	/// </summary>
	private GuildDataUpdateActionRequest(long _guild_id, string _name, string _comment, int _permit_flg, int _guild_style, int _active_time, int _exp_recruit) {
		// Bound to this instance, so the form is built from the public fields as they are when the
		// delegate runs, not when Create ran: changing a field after Create changes what is sent.
		ReqFactoryDelegate = RequestFactory;
		// Static because building a response needs no request state; each call produces a new
		// response object that is not shared with earlier calls.
		RespFactoryDelegate = GuildDataUpdateActionRequest.ResponseFactory;
		guild_id = _guild_id;
		name = _name;
		comment = _comment;
		permit_flg = _permit_flg;
		guild_style = _guild_style;
		active_time = _active_time;
		exp_recruit = _exp_recruit;
	}

	/// <summary>
	/// The only public way to build this request; arguments map one to one onto the public fields
	/// in declaration order.
	/// </summary>
	public static GuildDataUpdateActionRequest Create(long _guild_id, string _name, string _comment, int _permit_flg, int _guild_style, int _active_time, int _exp_recruit) {
		return new GuildDataUpdateActionRequest(_guild_id, _name, _comment, _permit_flg, _guild_style, _active_time, _exp_recruit);
	}

	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL) {
		// Plain concatenation inserts no separator, so the base must end with one: a base of "x/"
		// gives "x/GuildDataUpdateAction.do", while "x" would give "xGuildDataUpdateAction.do".
		string url = stBaseURL + "GuildDataUpdateAction.do";

		// Field names added below are the keys the server receives; renaming one here changes the
		// wire format even though the C# field keeps its name.
		WWWForm form = new WWWForm();
		form.AddField("guild_id", guild_id.ToString());
		form.AddField("name", name);
		form.AddField("comment", comment);
		form.AddField("permit_flg", permit_flg.ToString());
		form.AddField("guild_style", guild_style.ToString());
		form.AddField("active_time", active_time.ToString());
		form.AddField("exp_recruit", exp_recruit.ToString());

		// The name argument is the same string the response class stores in __type, so the request
		// and the response it expects carry matching labels.
		ServerWebRequest req = new ServerWebRequest(url, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "GuildDataUpdateAction", funcs);
		// These three settings are identical on all eleven requests here: a session is required,
		// the SIM server type is chosen and isHttpMethodPOST is set false.
		req.sessionExist = true;
		req.ServerType = SERVER_TYPE.SIM;
		req.isHttpMethodPOST = false;
		return req;
	}

	public ServerWebRequest RequestFactory(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs) {
		// Reads NetworkContext.baseURL at the moment the delegate is invoked, so a base changed
		// between Create and sending is the one used; callers needing another base can call
		// RequestFactory_Common directly.
		return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL );
	}

	/// <summary>
	/// Returned through the base type so the shared delegate signature fits every call in this
	/// file.
	/// </summary>
	public static ServerWebResponse ResponseFactory() {
		return new GuildDataUpdateActionResponse();
	}

}
/// <summary>
/// Holds the result of the update call; unlike most responses here it carries a guild data object
/// rather than an is_success flag.
/// </summary>
public class GuildDataUpdateActionResponse : ServerWebResponse
{

	public SSvGuildData data;	// ギルドデータ

	public GuildDataUpdateActionResponse() {
		// Preallocated so data is never null, even if parsing fails before the helper fills it.
		data = new SSvGuildData();
		__type = "GuildDataUpdateAction";
	}

	/// <summary>
	/// Wraps the helper coroutine so a throw while parsing ends this enumerator quietly instead of
	/// escaping into whatever code is stepping it.
	/// </summary>
	public override IEnumerator ParseResponse(Dictionary<string, object> dictionary) {
		IEnumerator en = ServerResponseParseHelper.ParseClass_GuildDataUpdateActionResponse(dictionary, this);
		while (true) {
			// C# forbids yield return inside a try block that has a catch, so only MoveNext sits
			// in the try and the yield comes after it.
			try {
				if (!en.MoveNext())
					break;
			}
			catch (System.Exception ex) {
				// After recording, the loop breaks and this enumerator finishes normally, so a
				// driver sees the same completion as on success and must check the recorded
				// exception to tell the two apart.
				SetException(ex);
				break;
			}
			// Yields the inner enumerator object itself, not its Current value; whatever steps
			// this coroutine receives en on every step.
			yield return en;
		}
	}

}
//====================
// ギルド招待取り消し
//====================
public class GuildDeleteAllInviteRequest : ServerWebRequestFunctions
{

	/// <summary>
	/// The only parameter; this call identifies its target by guild, where GuildDeleteInvite below
	/// targets a single invite_id.
	/// </summary>
	public long	guild_id;	// ギルドＩＤ
	private GuildDeleteAllInviteRequest(long _guild_id) {
		ReqFactoryDelegate = RequestFactory;
		RespFactoryDelegate = GuildDeleteAllInviteRequest.ResponseFactory;
		guild_id = _guild_id;
	}

	public static GuildDeleteAllInviteRequest Create(long _guild_id) {
		return new GuildDeleteAllInviteRequest(_guild_id);
	}

	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL) {
		string url = stBaseURL + "GuildDeleteAllInvite.do";

		WWWForm form = new WWWForm();
		// One field; the form always has exactly this key and nothing else.
		form.AddField("guild_id", guild_id.ToString());

		ServerWebRequest req = new ServerWebRequest(url, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "GuildDeleteAllInvite", funcs);
		req.sessionExist = true;
		req.ServerType = SERVER_TYPE.SIM;
		req.isHttpMethodPOST = false;
		return req;
	}

	public ServerWebRequest RequestFactory(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs) {
		return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL );
	}

	public static ServerWebResponse ResponseFactory() {
		return new GuildDeleteAllInviteResponse();
	}

}
/// <summary>
/// Same shape as the other flag-only responses below: one is_success int preset to 0 and a matching
/// __type.
/// </summary>
[System.Serializable]
public class GuildDeleteAllInviteResponse : ServerWebResponse
{

	/// <summary>
	/// Reads 0 until the parse helper assigns it, so a parse that throws early leaves it at 0 and a
	/// 0 alone does not show whether the server answered.
	/// </summary>
	public int is_success;	// 成功したかどうか

	public GuildDeleteAllInviteResponse() {
		is_success = 0;
		__type = "GuildDeleteAllInvite";
	}

	public override IEnumerator ParseResponse(Dictionary<string, object> dictionary) {
		// Each response type has its own helper method; the wrapper loop around it is the same in
		// every class here.
		IEnumerator en = ServerResponseParseHelper.ParseClass_GuildDeleteAllInviteResponse(dictionary, this);
		while (true) {
			try {
				if (!en.MoveNext())
					break;
			}
			catch (System.Exception ex) {
				SetException(ex);
				break;
			}
			yield return en;
		}
	}

}
//====================
// ギルド申請一括拒否
//====================
public class GuildDeleteAllReciveApplyRequest : ServerWebRequestFunctions
{

	/// <summary>
	/// Sent under the key "guild_id", the same key GuildDeleteAllInvite uses, but to a different
	/// ".do" endpoint.
	/// </summary>
	public long	guild_id;	// ギルドＩＤ
	private GuildDeleteAllReciveApplyRequest(long _guild_id) {
		ReqFactoryDelegate = RequestFactory;
		RespFactoryDelegate = GuildDeleteAllReciveApplyRequest.ResponseFactory;
		guild_id = _guild_id;
	}

	public static GuildDeleteAllReciveApplyRequest Create(long _guild_id) {
		return new GuildDeleteAllReciveApplyRequest(_guild_id);
	}

	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL) {
		// The endpoint name and the label passed to ServerWebRequest keep the spelling "Recive" as
		// it stands; both must change together with the server side.
		string url = stBaseURL + "GuildDeleteAllReciveApply.do";

		WWWForm form = new WWWForm();
		form.AddField("guild_id", guild_id.ToString());

		ServerWebRequest req = new ServerWebRequest(url, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "GuildDeleteAllReciveApply", funcs);
		req.sessionExist = true;
		req.ServerType = SERVER_TYPE.SIM;
		req.isHttpMethodPOST = false;
		return req;
	}

	public ServerWebRequest RequestFactory(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs) {
		return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL );
	}

	public static ServerWebResponse ResponseFactory() {
		return new GuildDeleteAllReciveApplyResponse();
	}

}
[System.Serializable]
public class GuildDeleteAllReciveApplyResponse : ServerWebResponse
{

	/// <summary>
	/// Preset to 0 like the other flags; the parse helper is the only code that can change it.
	/// </summary>
	public int is_success;	// 成功したかどうか

	public GuildDeleteAllReciveApplyResponse() {
		is_success = 0;
		__type = "GuildDeleteAllReciveApply";
	}

	public override IEnumerator ParseResponse(Dictionary<string, object> dictionary) {
		IEnumerator en = ServerResponseParseHelper.ParseClass_GuildDeleteAllReciveApplyResponse(dictionary, this);
		while (true) {
			try {
				if (!en.MoveNext())
					break;
			}
			catch (System.Exception ex) {
				SetException(ex);
				break;
			}
			yield return en;
		}
	}

}
//====================
// ギルド招待一括拒否
//====================
public class GuildDeleteAllReciveInviteRequest : ServerWebRequestFunctions
{

	/// <summary>
	/// No parameters, so no public fields exist; the request sends only what the session and the
	/// base URL supply.
	/// </summary>
	private GuildDeleteAllReciveInviteRequest() {
		ReqFactoryDelegate = RequestFactory;
		RespFactoryDelegate = GuildDeleteAllReciveInviteRequest.ResponseFactory;
	}

	public static GuildDeleteAllReciveInviteRequest Create() {
		return new GuildDeleteAllReciveInviteRequest();
	}

	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL) {
		string url = stBaseURL + "GuildDeleteAllReciveInvite.do";

		// An empty form is still built because the ServerWebRequest constructor takes one; no keys
		// are added.
		WWWForm form = new WWWForm();

		ServerWebRequest req = new ServerWebRequest(url, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "GuildDeleteAllReciveInvite", funcs);
		req.sessionExist = true;
		req.ServerType = SERVER_TYPE.SIM;
		req.isHttpMethodPOST = false;
		return req;
	}

	/// <summary>
	/// Like every other request here, forwards to RequestFactory_Common with
	/// NetworkContext.baseURL.
	/// </summary>
	public ServerWebRequest RequestFactory(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs) {
		return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL );
	}

	public static ServerWebResponse ResponseFactory() {
		return new GuildDeleteAllReciveInviteResponse();
	}

}
[System.Serializable]
public class GuildDeleteAllReciveInviteResponse : ServerWebResponse
{

	public int is_success;	// 成功したかどうか

	public GuildDeleteAllReciveInviteResponse() {
		// Constructor defaults match the other flag responses, so callers can treat all of them
		// the same way.
		is_success = 0;
		__type = "GuildDeleteAllReciveInvite";
	}

	public override IEnumerator ParseResponse(Dictionary<string, object> dictionary) {
		IEnumerator en = ServerResponseParseHelper.ParseClass_GuildDeleteAllReciveInviteResponse(dictionary, this);
		while (true) {
			try {
				if (!en.MoveNext())
					break;
			}
			catch (System.Exception ex) {
				SetException(ex);
				break;
			}
			yield return en;
		}
	}

}
//====================
// ギルド申請状況一括取り消し
//====================
public class GuildDeleteAllRequestApplyRequest : ServerWebRequestFunctions
{

	/// <summary>
	/// Another parameterless call; Create and the private constructor follow the same pattern as
	/// the request above.
	/// </summary>
	private GuildDeleteAllRequestApplyRequest() {
		ReqFactoryDelegate = RequestFactory;
		RespFactoryDelegate = GuildDeleteAllRequestApplyRequest.ResponseFactory;
	}

	public static GuildDeleteAllRequestApplyRequest Create() {
		return new GuildDeleteAllRequestApplyRequest();
	}

	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL) {
		string url = stBaseURL + "GuildDeleteAllRequestApply.do";

		// Empty form again; nothing in this class narrows which applications the call covers.
		WWWForm form = new WWWForm();

		ServerWebRequest req = new ServerWebRequest(url, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "GuildDeleteAllRequestApply", funcs);
		req.sessionExist = true;
		req.ServerType = SERVER_TYPE.SIM;
		req.isHttpMethodPOST = false;
		return req;
	}

	public ServerWebRequest RequestFactory(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs) {
		return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL );
	}

	public static ServerWebResponse ResponseFactory() {
		return new GuildDeleteAllRequestApplyResponse();
	}

}
[System.Serializable]
public class GuildDeleteAllRequestApplyResponse : ServerWebResponse
{

	/// <summary>
	/// Same default of 0 before parsing as the other is_success fields.
	/// </summary>
	public int is_success;	// 成功したかどうか

	public GuildDeleteAllRequestApplyResponse() {
		is_success = 0;
		__type = "GuildDeleteAllRequestApply";
	}

	public override IEnumerator ParseResponse(Dictionary<string, object> dictionary) {
		IEnumerator en = ServerResponseParseHelper.ParseClass_GuildDeleteAllRequestApplyResponse(dictionary, this);
		while (true) {
			try {
				if (!en.MoveNext())
					break;
			}
			catch (System.Exception ex) {
				SetException(ex);
				break;
			}
			yield return en;
		}
	}

}
//====================
// ギルド招待取り消し
//====================
public class GuildDeleteInviteRequest : ServerWebRequestFunctions
{

	/// <summary>
	/// Targets one invite by invite_id, where GuildDeleteAllInvite above sends a guild_id.
	/// </summary>
	public long	invite_id;	// 招待ＩＤ
	private GuildDeleteInviteRequest(long _invite_id) {
		ReqFactoryDelegate = RequestFactory;
		RespFactoryDelegate = GuildDeleteInviteRequest.ResponseFactory;
		invite_id = _invite_id;
	}

	public static GuildDeleteInviteRequest Create(long _invite_id) {
		return new GuildDeleteInviteRequest(_invite_id);
	}

	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL) {
		string url = stBaseURL + "GuildDeleteInvite.do";

		WWWForm form = new WWWForm();
		// Sent under the key "invite_id", the same key GuildDeleteReciveInvite uses for its own
		// invite_id.
		form.AddField("invite_id", invite_id.ToString());

		ServerWebRequest req = new ServerWebRequest(url, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "GuildDeleteInvite", funcs);
		req.sessionExist = true;
		req.ServerType = SERVER_TYPE.SIM;
		req.isHttpMethodPOST = false;
		return req;
	}

	public ServerWebRequest RequestFactory(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs) {
		return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL );
	}

	public static ServerWebResponse ResponseFactory() {
		return new GuildDeleteInviteResponse();
	}

}
[System.Serializable]
public class GuildDeleteInviteResponse : ServerWebResponse
{

	/// <summary>
	/// Filled only by ParseClass_GuildDeleteInviteResponse; a failed parse leaves it at 0.
	/// </summary>
	public int is_success;	// 成功したかどうか

	public GuildDeleteInviteResponse() {
		is_success = 0;
		__type = "GuildDeleteInvite";
	}

	public override IEnumerator ParseResponse(Dictionary<string, object> dictionary) {
		IEnumerator en = ServerResponseParseHelper.ParseClass_GuildDeleteInviteResponse(dictionary, this);
		while (true) {
			try {
				if (!en.MoveNext())
					break;
			}
			catch (System.Exception ex) {
				SetException(ex);
				break;
			}
			yield return en;
		}
	}

}
//====================
// ギルド申請取り消し
//====================
public class GuildDeleteJoinApplyRequest : ServerWebRequestFunctions
{

	/// <summary>
	/// The only request in this file keyed by apply_id.
	/// </summary>
	public long	apply_id;	// 参加申請ＩＤ
	private GuildDeleteJoinApplyRequest(long _apply_id) {
		ReqFactoryDelegate = RequestFactory;
		RespFactoryDelegate = GuildDeleteJoinApplyRequest.ResponseFactory;
		apply_id = _apply_id;
	}

	public static GuildDeleteJoinApplyRequest Create(long _apply_id) {
		return new GuildDeleteJoinApplyRequest(_apply_id);
	}

	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL) {
		string url = stBaseURL + "GuildDeleteJoinApply.do";

		WWWForm form = new WWWForm();
		// The long is converted with ToString, so a value like 1234567890123 is sent as that exact
		// digit string.
		form.AddField("apply_id", apply_id.ToString());

		ServerWebRequest req = new ServerWebRequest(url, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "GuildDeleteJoinApply", funcs);
		req.sessionExist = true;
		req.ServerType = SERVER_TYPE.SIM;
		req.isHttpMethodPOST = false;
		return req;
	}

	public ServerWebRequest RequestFactory(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs) {
		return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL );
	}

	public static ServerWebResponse ResponseFactory() {
		return new GuildDeleteJoinApplyResponse();
	}

}
[System.Serializable]
public class GuildDeleteJoinApplyResponse : ServerWebResponse
{

	/// <summary>
	/// Same flag pattern; read it only after the parse coroutine has finished.
	/// </summary>
	public int is_success;	// 成功したかどうか

	public GuildDeleteJoinApplyResponse() {
		is_success = 0;
		__type = "GuildDeleteJoinApply";
	}

	public override IEnumerator ParseResponse(Dictionary<string, object> dictionary) {
		IEnumerator en = ServerResponseParseHelper.ParseClass_GuildDeleteJoinApplyResponse(dictionary, this);
		while (true) {
			try {
				if (!en.MoveNext())
					break;
			}
			catch (System.Exception ex) {
				SetException(ex);
				break;
			}
			yield return en;
		}
	}

}
//====================
// ギルド招待拒否
//====================
public class GuildDeleteReciveInviteRequest : ServerWebRequestFunctions
{

	/// <summary>
	/// Same field name and form key as GuildDeleteInviteRequest, but the call goes to
	/// GuildDeleteReciveInvite.do.
	/// </summary>
	public long	invite_id;	// 招待ＩＤ
	private GuildDeleteReciveInviteRequest(long _invite_id) {
		ReqFactoryDelegate = RequestFactory;
		RespFactoryDelegate = GuildDeleteReciveInviteRequest.ResponseFactory;
		invite_id = _invite_id;
	}

	public static GuildDeleteReciveInviteRequest Create(long _invite_id) {
		return new GuildDeleteReciveInviteRequest(_invite_id);
	}

	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL) {
		string url = stBaseURL + "GuildDeleteReciveInvite.do";

		WWWForm form = new WWWForm();
		// One key, invite_id; no guild identifier is sent with it.
		form.AddField("invite_id", invite_id.ToString());

		ServerWebRequest req = new ServerWebRequest(url, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "GuildDeleteReciveInvite", funcs);
		req.sessionExist = true;
		req.ServerType = SERVER_TYPE.SIM;
		req.isHttpMethodPOST = false;
		return req;
	}

	public ServerWebRequest RequestFactory(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs) {
		return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL );
	}

	public static ServerWebResponse ResponseFactory() {
		return new GuildDeleteReciveInviteResponse();
	}

}
/// <summary>
/// Like GuildDataUpdateActionResponse, this response class is declared without the Serializable
/// attribute the others carry.
/// </summary>
public class GuildDeleteReciveInviteResponse : ServerWebResponse
{

	/// <summary>
	/// Preset to 0, as in the other flag responses.
	/// </summary>
	public int is_success;	// 成功したかどうか

	public GuildDeleteReciveInviteResponse() {
		is_success = 0;
		__type = "GuildDeleteReciveInvite";
	}

	public override IEnumerator ParseResponse(Dictionary<string, object> dictionary) {
		IEnumerator en = ServerResponseParseHelper.ParseClass_GuildDeleteReciveInviteResponse(dictionary, this);
		while (true) {
			try {
				if (!en.MoveNext())
					break;
			}
			catch (System.Exception ex) {
				SetException(ex);
				break;
			}
			yield return en;
		}
	}

}
//====================
// ギルド解散
//====================
public class GuildDropRequest : ServerWebRequestFunctions
{

	/// <summary>
	/// Parameterless; the request sends an empty form, so which guild is affected is not chosen in
	/// this class.
	/// </summary>
	private GuildDropRequest() {
		ReqFactoryDelegate = RequestFactory;
		RespFactoryDelegate = GuildDropRequest.ResponseFactory;
	}

	public static GuildDropRequest Create() {
		return new GuildDropRequest();
	}

	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL) {
		string url = stBaseURL + "GuildDrop.do";

		// Empty form, built only to satisfy the ServerWebRequest constructor.
		WWWForm form = new WWWForm();

		ServerWebRequest req = new ServerWebRequest(url, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "GuildDrop", funcs);
		req.sessionExist = true;
		req.ServerType = SERVER_TYPE.SIM;
		req.isHttpMethodPOST = false;
		return req;
	}

	public ServerWebRequest RequestFactory(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs) {
		return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL );
	}

	public static ServerWebResponse ResponseFactory() {
		return new GuildDropResponse();
	}

}
[System.Serializable]
public class GuildDropResponse : ServerWebResponse
{

	/// <summary>
	/// Preset to 0, so it reads 0 whenever the parse helper does not assign it; as an int it holds
	/// whatever value the helper writes.
	/// </summary>
	public int	next;	// 次可能時刻
	public SSvGuildDropData	data;	// 退会データ

	public GuildDropResponse() {
		next = 0;
		// Preallocated like the update response's data, so it is not null even when parsing stops
		// early.
		data = new SSvGuildDropData();
		__type = "GuildDrop";
	}

	public override IEnumerator ParseResponse(Dictionary<string, object> dictionary) {
		IEnumerator en = ServerResponseParseHelper.ParseClass_GuildDropResponse(dictionary, this);
		while (true) {
			try {
				if (!en.MoveNext())
					break;
			}
			catch (System.Exception ex) {
				SetException(ex);
				break;
			}
			yield return en;
		}
	}

}
//====================
// ギルドクエスト実績
//====================
public class GuildDungeonAchieveRequest : ServerWebRequestFunctions
{

	/// <summary>
	/// An int here, while the guild and invite identifiers in this file are longs.
	/// </summary>
	public int dungeon_id;	// ダンジョンＩＤ
	private GuildDungeonAchieveRequest(int _dungeon_id) {
		ReqFactoryDelegate = RequestFactory;
		RespFactoryDelegate = GuildDungeonAchieveRequest.ResponseFactory;
		dungeon_id = _dungeon_id;
	}

	public static GuildDungeonAchieveRequest Create(int _dungeon_id) {
		return new GuildDungeonAchieveRequest(_dungeon_id);
	}

	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL) {
		string url = stBaseURL + "GuildDungeonAchieve.do";

		WWWForm form = new WWWForm();
		// Sent as decimal text under "dungeon_id", the only form key for this call.
		form.AddField("dungeon_id", dungeon_id.ToString());

		ServerWebRequest req = new ServerWebRequest(url, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "GuildDungeonAchieve", funcs);
		req.sessionExist = true;
		req.ServerType = SERVER_TYPE.SIM;
		req.isHttpMethodPOST = false;
		return req;
	}

	public ServerWebRequest RequestFactory(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs) {
		return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL );
	}

	public static ServerWebResponse ResponseFactory() {
		return new GuildDungeonAchieveResponse();
	}

}
[System.Serializable]
public class GuildDungeonAchieveResponse : ServerWebResponse
{

	/// <summary>
	/// The only array-valued response in this file.
	/// </summary>
	public SSvGuildQuestAchieve[] datas;	// ギルドクエスト実績

	public GuildDungeonAchieveResponse() {
		// Starts null, not empty, so callers must check for null before reading its length or
		// looping over it if the parse helper never assigns it.
		datas = null;
		__type = "GuildDungeonAchieve";
	}

	public override IEnumerator ParseResponse(Dictionary<string, object> dictionary) {
		IEnumerator en = ServerResponseParseHelper.ParseClass_GuildDungeonAchieveResponse(dictionary, this);
		while (true) {
			try {
				if (!en.MoveNext())
					break;
			}
			catch (System.Exception ex) {
				SetException(ex);
				break;
			}
			yield return en;
		}
	}

}
//====================
// ギルド退会
//====================
public class GuildExitRequest : ServerWebRequestFunctions
{

	/// <summary>
	/// Two identifiers are stored here, and both are sent with the call.
	/// </summary>
	public long	guild_id;	// ギルドＩＤ
	public long	guild_user_id;	// ギルドプレイヤーＩＤ
	private GuildExitRequest(long _guild_id, long _guild_user_id) {
		ReqFactoryDelegate = RequestFactory;
		RespFactoryDelegate = GuildExitRequest.ResponseFactory;
		guild_id = _guild_id;
		guild_user_id = _guild_user_id;
	}

	public static GuildExitRequest Create(long _guild_id, long _guild_user_id) {
		return new GuildExitRequest(_guild_id, _guild_user_id);
	}

	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL) {
		string url = stBaseURL + "GuildExit.do";

		WWWForm form = new WWWForm();
		// Both ids are added as separate keys, guild_id first then guild_user_id.
		form.AddField("guild_id", guild_id.ToString());
		form.AddField("guild_user_id", guild_user_id.ToString());

		ServerWebRequest req = new ServerWebRequest(url, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "GuildExit", funcs);
		req.sessionExist = true;
		req.ServerType = SERVER_TYPE.SIM;
		req.isHttpMethodPOST = false;
		return req;
	}

	public ServerWebRequest RequestFactory(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs) {
		return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL );
	}

	public static ServerWebResponse ResponseFactory() {
		return new GuildExitResponse();
	}

}
[System.Serializable]
public class GuildExitResponse : ServerWebResponse
{

	/// <summary>
	/// Preset to 0 until ParseClass_GuildExitResponse writes the server's value.
	/// </summary>
	public int is_success;	// 成功したかどうか

	public GuildExitResponse() {
		is_success = 0;
		__type = "GuildExit";
	}

	public override IEnumerator ParseResponse(Dictionary<string, object> dictionary) {
		// As in every response here, an exception from this helper is recorded with SetException
		// and ends parsing, leaving unparsed fields at their constructor defaults.
		IEnumerator en = ServerResponseParseHelper.ParseClass_GuildExitResponse(dictionary, this);
		while (true) {
			try {
				if (!en.MoveNext())
					break;
			}
			catch (System.Exception ex) {
				SetException(ex);
				break;
			}
			yield return en;
		}
	}

}
