/*
 * Builds a request that sends one user id to CloseUserDetail.do, and defines the response that
 * holds that user's actor stats, equipped cards, pickup entry and guild. Create calls the private
 * constructor, which hands RequestFactory and ResponseFactory to the base class delegates.
 * RequestFactory then assembles the ServerWebRequest from NetworkContext.baseURL.
 * CloseUserDetailResponse.ParseResponse steps the generated parser and stores any exception it
 * throws.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ServerWebRequestDefine;

public class CloseUserDetailRequest : ServerWebRequestFunctions
{
	public int user_id;
	private CloseUserDetailRequest(int user_id)
	{
		// Hands the instance builder and the static response maker to the base class delegates.
		// The constructor is private, so Create is the only way to get an instance, and every
		// instance has both delegates set.
		this.ReqFactoryDelegate = this.RequestFactory;
		this.RespFactoryDelegate = ResponseFactory;
		this.user_id = user_id;
	}
	public static CloseUserDetailRequest Create(int user_id)
	{
		return new CloseUserDetailRequest(user_id);
	}

	//Wraps the request
	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs,string stBaseURL)
	{
		// The endpoint name is appended with no separator, so stBaseURL must already end with one;
		// a base ending in "/api/" gives "/api/CloseUserDetail.do".
		string URL = stBaseURL + "CloseUserDetail.do";
		WWWForm form = new WWWForm();
		form.AddField("user_id",user_id.ToString());
		var req = new ServerWebRequest(URL, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal,"CloseUserDetail",funcs);
		// Among these requests, only this one is marked as not needing a session. Like most of
		// them, it is flagged as not a POST.
		req.sessionExist = false;
		req.ServerType = SERVER_TYPE.SIM;
		req.isHttpMethodPOST = false;
		return req;
	}


	public ServerWebRequest RequestFactory(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,ServerWebRequestFunctions funcs)
	{
		// Always uses the shared NetworkContext.baseURL. Calling RequestFactory_Common directly
		// lets a caller target a different base.
		return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal,funcs,NetworkContext.baseURL);
	}

	public static ServerWebResponse ResponseFactory()
	{
		return new CloseUserDetailResponse();
	}
}


[System.Serializable]
public class CloseUserDetailResponse : ServerWebResponse
{
	public int id;
	public int actorId;
	public int level;
	public int actorScore;
	public string message;
	public int searchId;
	public string actorName;
	public SSvCardData weapon;
	public int baseHp;
	public int actorCost;
	public int costMax;
	public int actorPhysicAtk;
	public int actorMagicAtk;
	public int actorPhysicDef;
	public int actorMagicDef;
	public int actorStat;
	public SSvCardData armor_body;
	public SSvCardData armor_head;
	public SSvCardData necklace;
	public SSvCardData ring;
	public SSvCardData orb;
	public int pickup_category;
	public int pickup_id;
	public string pickup_data;
	public string pickup_mes;
	public long guild_id;
	public string guild_name;

	public CloseUserDetailResponse()
	{
		// Strings default to empty rather than null and every card slot to a fresh SSvCardData, so
		// reads made before parsing do not meet null. __type matches the name passed to
		// ServerWebRequest.
		this.id = 0;
		this.actorId = 0;
		this.level = 0;
		this.actorScore = 0;
		this.message = string.Empty;
		this.searchId = 0;
		this.actorName = string.Empty;
		this.weapon = new SSvCardData();
		this.baseHp = 0;
		this.actorCost = 0;
		this.costMax = 0;
		this.actorPhysicAtk = 0;
		this.actorMagicAtk = 0;
		this.actorPhysicDef = 0;
		this.actorMagicDef = 0;
		this.actorStat = 0;
		this.armor_body = new SSvCardData();
		this.armor_head = new SSvCardData();
		this.necklace = new SSvCardData();
		this.ring = new SSvCardData();
		this.orb = new SSvCardData();
		this.pickup_category = 0;
		this.pickup_id = 0;
		this.pickup_data = string.Empty;
		this.pickup_mes = string.Empty;
		this.guild_id = 0;
		this.guild_name = string.Empty;
		this.__type = "CloseUserDetail";
	}

	public override IEnumerator ParseResponse(Dictionary<string, object> dictionary)
	{
		// The helper fills this same object, and its enumerator is advanced here one MoveNext at a
		// time.
		var en = ServerResponseParseHelper.ParseClass_CloseUserDetailResponse(dictionary, this);
		while (true)
		{
			// Only MoveNext sits inside the try, because C# does not allow yield return inside a
			// try that has a catch. An exception is stored with SetException and ends the loop
			// rather than propagating.
			try
			{
				if (!en.MoveNext()) break;
			}
			catch (System.Exception e)
			{
				SetException(e);
				break;
			}
			// Each step yields the helper's enumerator object itself, not its Current value.
			yield return en;
		}
	}
}
