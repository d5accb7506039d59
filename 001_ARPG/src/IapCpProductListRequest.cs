/*
 * Requests the CP product list for one platform and store from "iap/CpProductList.do" and defines
 * the reply holding that list. Create keeps both values in public fields through the private
 * constructor, which also sets the base factory delegates. On RequestFactory, the base URL has
 * "http:" replaced by "https:", and RequestFactory_Common adds both values as form text.
 * IapCpProductListResponse is filled by stepping a helper enumerator and saves any exception it
 * throws.
 */
#define ENABLE_SSL

using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class IapCpProductListRequest : ServerWebRequestFunctions
{
	public int platform;
	public int store;

    private IapCpProductListRequest(int platform, int store) // 引数があるコンストラクタを作るには、ファクトリメソッドが必要になってくる
    {
        ReqFactoryDelegate = RequestFactory;
        RespFactoryDelegate = ResponseFactory;
		this.platform = platform;
		// Both values are read again when the form is built, so changes to these public fields
		// after Create are sent.
		this.store = store;
	}

    // ファクトリメソッド
    public static IapCpProductListRequest Create(int platform, int store)
    {
		return new IapCpProductListRequest(platform, store);
    }

    public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL)
    {
        string url = stBaseURL + "iap/CpProductList.do";
        WWWForm form = new WWWForm();

		// Each int becomes its decimal string; for example, platform 1 and store 3 are sent as "1"
		// and "3".
		form.AddField("platform", platform.ToString());
		form.AddField("store", store.ToString());

        ServerWebRequest req = new ServerWebRequest(url, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "IapCpProductList", funcs);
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
        return new IapCpProductListResponse();
    }
}


//_________________________________________________________
// Response

[System.Serializable]
public class IapCpProductListResponse : ServerWebResponse
{
	public SSvCpProduct[] product_list; // CP贈呈商品リスト

    public IapCpProductListResponse() 
    {
		// product_list stays null unless the parser sets it, so callers must handle null as well
		// as an empty array.
		product_list = null;
        __type = "IapCpProductList";
    }

    public override IEnumerator ParseResponse(Dictionary<string, object> dictionary)
    {
        IEnumerator en = ServerResponseParseHelper.ParseClass_IapCpProductListResponse(dictionary, this);
        while (true)
        {
            // yield return is not allowed in a try with a catch, which is why only MoveNext is
            // inside it. An exception is recorded with SetException and stops the loop.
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
