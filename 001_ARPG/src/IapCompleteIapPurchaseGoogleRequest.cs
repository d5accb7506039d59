/*
 * Sends the Google purchase completion data to "iap/CompleteIapPurchaseGoogle.do" and defines the
 * reply holding item name, price and CP values. Create copies seven values into public fields, and
 * RequestFactory_Common reads them only when it builds the form, so later edits to those fields
 * are still sent. RequestFactory swaps "http:" for "https:" in NetworkContext.baseURL before
 * building. The reply starts with empty or zero values and is filled step by step through a parse
 * helper that records exceptions instead of throwing.
 */
#define ENABLE_SSL

using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class IapCompleteIapPurchaseGoogleRequest : ServerWebRequestFunctions
{
	public int lang;
	public int platform;
	public int store;
	public string bundle_id;
	public string transaction_id;
	public string receipt_data;
	public int presentbox;

    /// <summary>
    /// The constructor is private, so Create is the only way to build one with all seven values.
    /// </summary>
    private IapCompleteIapPurchaseGoogleRequest(int lang, int platform, int store, string bundle_id, string transaction_id, string receipt_data, int presentbox) // 引数があるコンストラクタを作るには、ファクトリメソッドが必要になってくる
    {
        ReqFactoryDelegate = RequestFactory;
        RespFactoryDelegate = ResponseFactory;
		this.lang = lang;
		this.platform = platform;
		this.store = store;
		this.bundle_id = bundle_id;
		this.transaction_id = transaction_id;
		this.receipt_data = receipt_data;
		this.presentbox = presentbox;
	}

    // ファクトリメソッド
    public static IapCompleteIapPurchaseGoogleRequest Create(int lang, int platform, int store, string bundle_id, string transaction_id, string receipt_data, int presentbox)
    {
		return new IapCompleteIapPurchaseGoogleRequest(lang, platform, store, bundle_id, transaction_id, receipt_data, presentbox);
    }

    public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL)
    {
        string url = stBaseURL + "iap/CompleteIapPurchaseGoogle.do";
        WWWForm form = new WWWForm();

		// Ints are sent as decimal text; for example, presentbox 1 becomes "1". The string fields
		// bundle_id, transaction_id and receipt_data are added exactly as given.
		form.AddField("lang", lang.ToString());
		form.AddField("platform", platform.ToString());
		form.AddField("store", store.ToString());
		form.AddField("bundle_id", bundle_id);
		form.AddField("transaction_id", transaction_id);
		form.AddField("receipt_data", receipt_data);
		form.AddField("presentbox", presentbox.ToString());

        ServerWebRequest req = new ServerWebRequest(url, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "IapCompleteIapPurchaseGoogle", funcs);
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
        return new IapCompleteIapPurchaseGoogleResponse();
    }
}


//_________________________________________________________
// Response

[System.Serializable]
public class IapCompleteIapPurchaseGoogleResponse : ServerWebResponse
{
	public string name; // アイテム名
	public int prise; // 料金
	public int cp; // CP
	public int cp_destination; // CP贈呈先

    public IapCompleteIapPurchaseGoogleResponse() 
    {
		// Defaults remain for fields the parser does not set: name is an empty string, not null,
		// and the numbers are zero.
		name = string.Empty;
		prise = 0;
		cp = 0;
		cp_destination = 0;
        __type = "IapCompleteIapPurchaseGoogle";
    }

    public override IEnumerator ParseResponse(Dictionary<string, object> dictionary)
    {
        IEnumerator en = ServerResponseParseHelper.ParseClass_IapCompleteIapPurchaseGoogleResponse(dictionary, this);
        while (true)
        {
            // Only MoveNext is inside the try because C# forbids yield return in a try that has a
            // catch. A parse exception is passed to SetException and stops iteration.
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
