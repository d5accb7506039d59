/*
 * Asks "iap/CpBuyCheck.do" whether a product can be bought for CP, sending platform, store and
 * product id, and defines the reply holding a flag and a message. Create hands the three values to
 * the private constructor, which keeps them in public fields and registers the factories in the
 * base delegates. RequestFactory forces an https base URL and RequestFactory_Common turns the
 * fields into form entries. The reply parses itself through a helper enumerator, and any exception
 * is recorded rather than thrown.
 */
#define ENABLE_SSL

using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class IapCpBuyCheckRequest : ServerWebRequestFunctions
{
	public int platform;
	public int store;
	public string product_id;

    private IapCpBuyCheckRequest(int platform, int store, string product_id) // 引数があるコンストラクタを作るには、ファクトリメソッドが必要になってくる
    {
        ReqFactoryDelegate = RequestFactory;
        RespFactoryDelegate = ResponseFactory;
		this.platform = platform;
		this.store = store;
		// These fields are read when the form is built, not here, so edits made after Create take
		// effect.
		this.product_id = product_id;
	}

    // ファクトリメソッド
    public static IapCpBuyCheckRequest Create(int platform, int store, string product_id)
    {
		return new IapCpBuyCheckRequest(platform, store, product_id);
    }

    public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL)
    {
        string url = stBaseURL + "iap/CpBuyCheck.do";
        WWWForm form = new WWWForm();

		// platform and store go out as decimal text; for example, 2 becomes "2". product_id is
		// sent unchanged.
		form.AddField("platform", platform.ToString());
		form.AddField("store", store.ToString());
		form.AddField("product_id", product_id);

        ServerWebRequest req = new ServerWebRequest(url, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "IapCpBuyCheck", funcs);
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
        return new IapCpBuyCheckResponse();
    }
}


//_________________________________________________________
// Response

[System.Serializable]
public class IapCpBuyCheckResponse : ServerWebResponse
{
	public int is_cp_buy; // 1:cp贈題可能 0:不可
	public string message; // エラー文章

    public IapCpBuyCheckResponse() 
    {
		// is_cp_buy starts at 0, which the field comment marks as not allowed, so a reply without
		// the flag reads as not allowed. message starts empty, not null.
		is_cp_buy = 0;
		message = string.Empty;
        __type = "IapCpBuyCheck";
    }

    public override IEnumerator ParseResponse(Dictionary<string, object> dictionary)
    {
        IEnumerator en = ServerResponseParseHelper.ParseClass_IapCpBuyCheckResponse(dictionary, this);
        while (true)
        {
            // C# does not allow yield return inside a try that has a catch, so only MoveNext is
            // guarded. The first exception is stored through SetException and ends parsing.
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
