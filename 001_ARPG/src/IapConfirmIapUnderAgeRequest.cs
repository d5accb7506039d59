/*
 * Sends one uuid to "iap/ConfirmIapUnderAge.do" and defines the reply that carries item_id and
 * uniq_id. Create is the only route to the private constructor, which stores uuid in a public
 * field and wires both factories into the inherited delegates. The form is built from that field
 * when RequestFactory runs, after the base URL has been moved from "http:" to "https:". The
 * response fills itself through ServerResponseParseHelper and catches exceptions one step at a
 * time.
 */
#define ENABLE_SSL

using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class IapConfirmIapUnderAgeRequest : ServerWebRequestFunctions
{
	public string uuid;

    private IapConfirmIapUnderAgeRequest(string uuid) // 引数があるコンストラクタを作るには、ファクトリメソッドが必要になってくる
    {
        ReqFactoryDelegate = RequestFactory;
        RespFactoryDelegate = ResponseFactory;
		// uuid is read again only when the form is built, so a value changed after Create is what
		// gets sent.
		this.uuid = uuid;
	}

    // ファクトリメソッド
    public static IapConfirmIapUnderAgeRequest Create(string uuid)
    {
		return new IapConfirmIapUnderAgeRequest(uuid);
    }

    public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL)
    {
        string url = stBaseURL + "iap/ConfirmIapUnderAge.do";
        WWWForm form = new WWWForm();

		// The uuid is the only form field. It is added as is, with no conversion.
		form.AddField("uuid", uuid);

        ServerWebRequest req = new ServerWebRequest(url, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "IapConfirmIapUnderAge", funcs);
        req.sessionExist = true;
        req.ServerType = SERVER_TYPE.SIM;
        req.isHttpMethodPOST = false;

        return req;
    }

    public ServerWebRequest RequestFactory(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs)
    {
        return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL.Replace("http:", "https:"));
    }

    public static ServerWebResponse ResponseFactory()
    {
        return new IapConfirmIapUnderAgeResponse();
    }
}


//_________________________________________________________
// Response

[System.Serializable]
public class IapConfirmIapUnderAgeResponse : ServerWebResponse
{
	public string item_id; // item_id
	public string uniq_id; // uniq_id

    public IapConfirmIapUnderAgeResponse() 
    {
		// Both ids start as empty strings, so they are not null when the reply omits them.
		item_id = string.Empty;
		uniq_id = string.Empty;
        __type = "IapConfirmIapUnderAge";
    }

    public override IEnumerator ParseResponse(Dictionary<string, object> dictionary)
    {
        IEnumerator en = ServerResponseParseHelper.ParseClass_IapConfirmIapUnderAgeResponse(dictionary, this);
        while (true)
        {
            // The try wraps only MoveNext, since yield return is not allowed inside a try with a
            // catch. On an exception, SetException records it and the loop stops, leaving any ids
            // already parsed in place.
            try
            {
                if (!en.MoveNext())
                {
                    break;
                }
            }
            catch (Exception ex)
            {
                SetException(ex);
                break;
            }
            yield return en;
        }
    }
}
