/*
 * Requests UserEquipList for a set of users and parses the reply into the equip_param array of
 * UserEquipListResponse. The constructor stores the three int arrays user_ids, is_npcs and
 * is_ghost and registers the factory delegates on the base class. RequestFactory_Common, called by
 * RequestFactory with NetworkContext.baseURL, expands each array into repeated form fields of the
 * same name. ParseResponse advances the parse helper and records any exception with SetException.
 */
using System.Collections.Generic;
using UnityEngine;

// リクエスト


public class UserEquipListRequest : ServerWebRequestFunctions
{
    public int[] user_ids;
    public int[] is_npcs;
    public int[] is_ghost;

    //************************************************
	//
	// コンストラクタ系
	//
    //************************************************
	private UserEquipListRequest( int[] user_ids, int[] is_npcs, int[] is_ghost )
	{
        ReqFactoryDelegate = RequestFactory;
        RespFactoryDelegate = ResponseFactory;
        // The three arrays are stored by reference, not copied, so changes made before the request
        // is built are sent.
        this.user_ids = user_ids;
        this.is_npcs = is_npcs;
        this.is_ghost = is_ghost;
	}
	public static UserEquipListRequest Create(int[] user_ids, int[] is_npcs, int[] is_ghost)
	{
		return new UserEquipListRequest(user_ids, is_npcs, is_ghost);
	}
    public ServerWebRequest RequestFactory_Common( ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL )
    {
        string url = stBaseURL + "UserEquipList.do";
        WWWForm form = new WWWForm();

        // Each array is expanded on its own: a null or empty array adds nothing, and no length
        // match is required between them. For example, user_ids {5, 7} with is_npcs {0} and
        // is_ghost null sends user_ids=5, user_ids=7 and is_npcs=0 only.
        if( user_ids != null && (user_ids.Length > 0) )
        {
            foreach( int val in user_ids )
            {
                // All values share the key user_ids and keep array order.
                form.AddField("user_ids", val.ToString());
            }
        }
        if( is_npcs != null && (is_npcs.Length > 0) )
        {
            foreach( int val in is_npcs )
            {
                form.AddField("is_npcs", val.ToString());
            }
        }
        if( is_ghost != null && (is_ghost.Length > 0) )
        {
            foreach( int val in is_ghost )
            {
                form.AddField("is_ghost", val.ToString());
            }
        }

        var retobj = new ServerWebRequest( url, form, rspDelegate, rspErrDelegate,
                                            errmsgHandler, errmsgHandlerFatal, "UserEquipList",funcs );
        retobj.sessionExist = true;
        retobj.ServerType	= SERVER_TYPE.SIM;
        retobj.isHttpMethodPOST = false;

        return retobj;
    }
    public ServerWebRequest RequestFactory( ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs )
    {
        return RequestFactory_Common( rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL );
    }

    //************************************************
	//
	// レスポンス系
	//
	//************************************************

    // レスポンスの生成
    public static ServerWebResponse ResponseFactory()
    {
        return new UserEquipListResponse();
    }
}

// レスポンス

[System.Serializable]
public class UserEquipListResponse : ServerWebResponse
{
    public SSvActionEquip[] equip_param;

    // 明示的に parseResponse に書いているので、初期化は手動です。
    public UserEquipListResponse()
    {
        // equip_param is null until the parse helper sets it.
        equip_param = null;
        __type = "UserEquipList";
    }
    // JSON レスポンスのパース関数
    public override System.Collections.IEnumerator ParseResponse(Dictionary<string, object> dictionary)
    {
        System.Collections.IEnumerator coroutine = ServerResponseParseHelper.ParseClass_UserEquipListResponse(dictionary, this);
        while( true )
        {
            // 例外を握りつぶさないこと！！！
            try
            {
                // The try guards only MoveNext, as yield return is not permitted in a try with a
                // catch clause.
                if( !coroutine.MoveNext() ) { break; }
            }
            catch (System.Exception examException)
            {
                System.Exception ex = examException;
                SetException(ex);
                break;
            }
			// Yields the inner enumerator, not its Current, after every successful step.
			yield return coroutine;
        }
    }
}
