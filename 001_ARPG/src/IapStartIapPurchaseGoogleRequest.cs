/*
 * Starts a Google in-app purchase by sending language, platform, store, bundle id and product id
 * to "iap/StartIapPurchaseGoogle.do". The reply says whether parental confirmation is needed and
 * carries item_id and uniq_id. Create passes all five values to the private constructor, which
 * stores them in public fields and sets the request and response factory delegates. RequestFactory
 * upgrades the base URL to https and RequestFactory_Common builds the form from the stored fields.
 * The response is filled through ServerResponseParseHelper, and a failing parse step is recorded
 * instead of thrown.
 */
#define ENABLE_SSL

using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class IapStartIapPurchaseGoogleRequest : ServerWebRequestFunctions
{
	public int lang;
	public int platform;
	public int store;
	public string bundle_id;
	public string product_id;

    private IapStartIapPurchaseGoogleRequest(int lang, int platform, int store, string bundle_id, string product_id) // 引数があるコンストラクタを作るには、ファクトリメソッドが必要になってくる
    {
        ReqFactoryDelegate = RequestFactory;
        RespFactoryDelegate = ResponseFactory;
		this.lang = lang;
		this.platform = platform;
		this.store = store;
		this.bundle_id = bundle_id;
		// Stored values are not copied into a form until RequestFactory_Common runs, so updates
		// made after Create are what get sent.
		this.product_id = product_id;
	}

    // ファクトリメソッド
    public static IapStartIapPurchaseGoogleRequest Create(int lang, int platform, int store, string bundle_id, string product_id)
    {
		return new IapStartIapPurchaseGoogleRequest(lang, platform, store, bundle_id, product_id);
    }

    public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL)
    {
        string url = stBaseURL + "iap/StartIapPurchaseGoogle.do";
        WWWForm form = new WWWForm();

		// lang, platform and store become decimal strings; for example, lang 0 is sent as "0".
		// bundle_id and product_id are added unchanged.
		form.AddField("lang", lang.ToString());
		form.AddField("platform", platform.ToString());
		form.AddField("store", store.ToString());
		form.AddField("bundle_id", bundle_id);
		form.AddField("product_id", product_id);

        ServerWebRequest req = new ServerWebRequest(url, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "IapStartIapPurchaseGoogle", funcs);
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
        return new IapStartIapPurchaseGoogleResponse();
    }
}


//_________________________________________________________
// Response

[System.Serializable]
public class IapStartIapPurchaseGoogleResponse : ServerWebResponse
{
	public int need_parental_confirm; // need_parental_confirm 1:必要
	public string item_id; // item_id
	public string uniq_id; // uniq_id

    public IapStartIapPurchaseGoogleResponse() 
    {
		// need_parental_confirm defaults to 0; the field comment marks 1 as needed, so an unset
		// flag reads as not needed. Both ids start as empty strings rather than null.
		need_parental_confirm = 0;
		item_id = string.Empty;
		uniq_id = string.Empty;
        __type = "IapStartIapPurchaseGoogle";
    }

    public override IEnumerator ParseResponse(Dictionary<string, object> dictionary)
    {
        IEnumerator en = ServerResponseParseHelper.ParseClass_IapStartIapPurchaseGoogleResponse(dictionary, this);
        while (true)
        {
            // Because C# forbids yield return inside a try that has a catch, only MoveNext is
            // guarded. A thrown exception goes to SetException and ends parsing, and fields
            // already set keep their values.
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
