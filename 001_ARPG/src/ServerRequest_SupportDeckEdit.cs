/*
 * Sends SupportDeckEdit with a set_id and a long array, equip_sheet, and parses the reply into
 * SupportDeckEditResponse.is_success. The private constructor stores both values and registers
 * RequestFactory and ResponseFactory as the base class's delegates. RequestFactory passes
 * NetworkContext.baseURL to RequestFactory_Common, which writes set_id once and then one form
 * field per array element. ParseResponse drives the parse helper and keeps any exception on the
 * response.
 */
using System.Collections.Generic;
using UnityEngine;

// リクエスト


public class SupportDeckEditRequest : ServerWebRequestFunctions
{
    public int set_id;
    public long[] equip_sheet;

    //************************************************
	//
	// コンストラクタ系
	//
    //************************************************
	private SupportDeckEditRequest( int set_id, long[] equip_sheet )
	{
        ReqFactoryDelegate = RequestFactory;
        RespFactoryDelegate = ResponseFactory;
        this.set_id = set_id;
        // The array is kept by reference, so edits to it before the request is built change what
        // is sent.
        this.equip_sheet = equip_sheet;
	}
	public static SupportDeckEditRequest Create(int set_id, long[] equip_sheet)
	{
		return new SupportDeckEditRequest(set_id, equip_sheet);
	}
    public ServerWebRequest RequestFactory_Common( ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL )
    {
        string url = stBaseURL + "SupportDeckEdit.do";
        WWWForm form = new WWWForm();

        form.AddField("set_id", set_id.ToString());
        // A null or empty equip_sheet adds no equip_sheet field at all; otherwise every element is
        // added under the same key, so {10, 20} yields equip_sheet=10 and equip_sheet=20 in array
        // order.
        if( equip_sheet != null && (equip_sheet.Length > 0) )
        {
            foreach( long val in equip_sheet )
            {
                form.AddField("equip_sheet", val.ToString());
            }
        }

        var retobj = new ServerWebRequest( url, form, rspDelegate, rspErrDelegate,
                                            errmsgHandler, errmsgHandlerFatal, "SupportDeckEdit",funcs );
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
        return new SupportDeckEditResponse();
    }
}

// レスポンス

[System.Serializable]
public class SupportDeckEditResponse : ServerWebResponse
{
    public int is_success;

    // 明示的に parseResponse に書いているので、初期化は手動です。
    public SupportDeckEditResponse()
    {
        is_success = 0;
        __type = "SupportDeckEdit";
    }
    // JSON レスポンスのパース関数
    public override System.Collections.IEnumerator ParseResponse(Dictionary<string, object> dictionary)
    {
        System.Collections.IEnumerator coroutine = ServerResponseParseHelper.ParseClass_SupportDeckEditResponse(dictionary, this);
        while( true )
        {
            // 例外を握りつぶさないこと！！！
            try
            {
                // MoveNext sits alone in the try because yield return is not allowed in a try
                // block with a catch.
                if( !coroutine.MoveNext() ) { break; }
            }
            catch (System.Exception examException)
            {
                System.Exception ex = examException;
                SetException(ex);
                break;
            }
			// Yields the helper enumerator itself once per step.
			yield return coroutine;
        }
    }
}
