/*
 * Asks the server to open a skill slot on a card using a skill-book item. It sends two 64-bit IDs,
 * a required stone count and two slot indexes, and gets back a success flag, money and a
 * presentation type. Create passes all five values to the private constructor, which stores them
 * and wires the inherited delegates. RequestFactory_Common writes each value as a separate form
 * field to CardAddon.do.
 */
using UnityEngine;

/// <summary>
/// スキルブックアイテムを使用してスキルスロットを解放
/// </summary>
public class CardAddonRequest : ServerWebRequestFunctions
{
	public long uniq_id;	// ユーザークリアストーリーID
	public long addon_id;	// スキルブック使用アドオンID
	public int stone_num;	// 必要霊結晶数
	public int card_slot_index;	// カード用スロットのインデックス
	public int addon_slot_index;	// アドオン用スロットのインデックス
	
	private CardAddonRequest(
		long uniq_id,	// ユーザークリアストーリーID
		long addon_id,	// スキルブック使用アドオンID
		int stone_num,	// 必要霊結晶数
		int card_slot_index,	// カード用スロットのインデックス
		int addon_slot_index	// アドオン用スロットのインデックス
	)
	{
		ReqFactoryDelegate = new ServerWebRequestFactoryDelegate(RequestFactory);
		RespFactoryDelegate = new ServerResponseFactoryDelegate(ResponseFactory);
		
		this.uniq_id = uniq_id;
		this.addon_id = addon_id;
		this.stone_num = stone_num;
		this.card_slot_index = card_slot_index;
		this.addon_slot_index = addon_slot_index;
	}

	public static CardAddonRequest Create(
		long uniq_id,	// ユーザークリアストーリーID
		long addon_id,	// スキルブック使用アドオンID
		int stone_num,	// 必要霊結晶数
		int card_slot_index,	// カード用スロットのインデックス
		int addon_slot_index	// アドオン用スロットのインデックス
	)
	{
		return new CardAddonRequest(uniq_id, addon_id, stone_num, card_slot_index, addon_slot_index);
	}
	
	public ServerWebRequest RequestFactory_Common(
		ServerResponseDelegate rspDelegate,
		ServerResponseDelegate rspErrDelegate,
		ServerWebAccessManager.ErrorMessageHandler errmsgHandler,
		ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,
		ServerWebRequestFunctions funcs,
		string stBaseURL)
	{
		string url = stBaseURL + "CardAddon.do";
		WWWForm form = new WWWForm();
		
		// uniq_id and addon_id are longs, and ToString keeps their full range, e.g. 5000000000 is
		// sent as "5000000000" with no narrowing to int.
		form.AddField("uniq_id", this.uniq_id.ToString());
		form.AddField("addon_id", this.addon_id.ToString());
		// stone_num is sent exactly as the caller passed it; nothing here computes or checks it.
		form.AddField("stone_num", this.stone_num.ToString());
		// Both slot indexes go out unchecked, so any range limit must be enforced before Create.
		form.AddField("card_slot_index", this.card_slot_index.ToString());
		form.AddField("addon_slot_index", this.addon_slot_index.ToString());
		// The "CardAddon" tag matches the response's __type.
		ServerWebRequest req = new ServerWebRequest(url, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "CardAddon", funcs);
		req.sessionExist = true;
		req.ServerType = SERVER_TYPE.SIM;
		req.isHttpMethodPOST = false;
		
		
		return req;
	}

	public ServerWebRequest RequestFactory(
		ServerResponseDelegate rspDelegate,
		ServerResponseDelegate rspErrDelegate,
		ServerWebAccessManager.ErrorMessageHandler errmsgHandler,
		ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,
		ServerWebRequestFunctions funcs)
	{
		return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
	}

	public static ServerWebResponse ResponseFactory()
	{
		return new CardAddonResponse();
	}
}

/// <summary>
/// スキルブックアイテムを使用してスキルスロットを解放
/// 最後のレスポンス要素
/// </summary>
[System.Serializable]
public class CardAddonResponse : ServerWebResponse
{
	public int is_success;	// 成功/失敗【デフォルト : 0】
	public int money;	// プレイヤー所持ゼニー【デフォルト : 0】
	public int cutinType;	// 演出タイプ【デフォルト : 0】

	
	public CardAddonResponse()
	{
		// All three ints start at 0, so reading them before parsing gives is_success 0, money 0
		// and cutinType 0.
		this.is_success = 0;
		this.money = 0;
		this.cutinType = 0;
		this.__type = "CardAddon";
	}
	public override System.Collections.IEnumerator ParseResponse(System.Collections.Generic.Dictionary<string, object> dictionary)
	{
		System.Collections.IEnumerator __e = ServerResponseParseHelper.ParseClass_CardAddonResponse(dictionary, this);
		// On a parser exception, SetException records it and the loop breaks; otherwise each step
		// yields the inner enumerator.
		while(true)
		{
			try {
				if (!__e.MoveNext())
				{
					break;
				}
			} catch (System.Exception __ex) {
				SetException( __ex );
				break;
			}
			yield return __e;
		}
	}
}
