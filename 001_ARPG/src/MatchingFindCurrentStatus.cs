/*
 * Asks the server for the player's current matching status and holds the decoded answer. Create
 * returns a parameterless MatchingFindCurrentStatusRequest wired to its own request and response
 * factories. The request posts an empty form to the base URL plus "MatchingFindCurrentStatus.do".
 * The reply is parsed step by step into MatchingFindCurrentStatusResponse, whose fields describe
 * the current room, game and chat room.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class MatchingFindCurrentStatusResponse : ServerWebResponse {

    public string actor_name;		//現在参加しているゲームの使用エディットキャラクター名(参加していない場合は空文字)
    public int weapon_id;		//現在参加しているゲームの使用支援武器ID(参加していない場合は0)
    public int user_id;		//現在参加しているゲームの発信者UserID(参加していない場合は0)
    public string quest_name;		//(クエストのとき) 現在参加しているゲームのクエスト名
    public long room_id;		//現在参加しているルームのID(参加していない場合は0)
    public int dungeon_id;		//現在参加しているゲームのダンジョンID(参加していない場合は0)
    public int reload_time;		//(位置情報付きゲームの場合のみ) 募集中の場合motion秒 ロビー入場中はノンブロック再接続間隔秒 ゲーム中はbeacon送信間隔秒
    public int is_open;		//現在参加しているゲームが公開済みならは1 そうでなければ0(参加していない場合は0)
    public int tower_lv;		//(ゴアタイプの場合のみ) 現状のゴアレベル(通常ダンジョンの場合はなし)
    public int stp;		//(POSIX Timestamp) NG死体スポーン時刻(0でなければこの拠点の他ゲーム通常生存中の死体のスポーン予定時刻)
    public long chat_room_id;		//チャットルームのID
    public string chat_room_name;		//チャットルームの名前
    public SSvQuestBonus bonus;		//割り増し情報

    public MatchingFindCurrentStatusResponse() : base() {

        // The defaults match the not-participating values in the field comments: empty names and
        // zero ids, flags and times. A field the parser leaves untouched therefore reads as not
        // participating.
        this.actor_name = string.Empty;
        this.weapon_id = 0;
        this.user_id = 0;
        this.quest_name = string.Empty;
        this.room_id = 0L;
        this.dungeon_id = 0;
        this.reload_time = 0;
        this.is_open = 0;
        this.tower_lv = 0;
        // Zero here means no spawn time, as the field comment treats any non-zero value as a
        // timestamp.
        this.stp = 0;
        this.chat_room_id = 0L;
        this.chat_room_name = string.Empty;
        // bonus alone starts as an object, not a primitive default, so it is never null before
        // parsing.
        this.bonus = new SSvQuestBonus();
        this.__type = "MatchingFindCurrentStatus";
    }

    public override IEnumerator ParseResponse(Dictionary<string,object> dictionary) {

    	IEnumerator en = ServerResponseParseHelper.ParseClass_MatchingFindCurrentStatusResponse(dictionary, this);
        
        while(true){
	        // The catch guards only MoveNext, since a yield cannot be inside a try with a catch.
	        // An exception is kept via SetException and the loop ends, leaving earlier-parsed
	        // fields as they were.
	        try{
		        if( !en.MoveNext() ){ break; }
	        }catch(System.Exception excp){
		        this.SetException(excp);
        		break;
        	}
        	yield return en;
        }
    }
}

public class MatchingFindCurrentStatusRequest : ServerWebRequestFunctions {

    /// <summary>
    /// Private; use Create, which returns an instance already wired to both factories.
    /// </summary>
    private MatchingFindCurrentStatusRequest() {

    	this.ReqFactoryDelegate = RequestFactory;
    	this.RespFactoryDelegate = ResponseFactory;
    }
    
    public static MatchingFindCurrentStatusRequest Create() {

    	return new MatchingFindCurrentStatusRequest();
    }

    public ServerWebRequest RequestFactory_Common(
    	ServerWebRequestFunctions.ServerResponseDelegate rspDelegate,
		ServerWebRequestFunctions.ServerResponseDelegate rspErrDelegate,
    	ServerWebAccessManager.ErrorMessageHandler errmsgHandler,
    	ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,
    	ServerWebRequestFunctions funcs,
    	string stBaseURL
    ) {

        // The base URL is concatenated without a separator.
        string urlCmd = stBaseURL + "MatchingFindCurrentStatus.do";
        WWWForm wwwf = new WWWForm();

        ServerWebRequest webRequest = new ServerWebRequest
        (
            urlCmd,
            wwwf,
            rspDelegate,
            rspErrDelegate,
            errmsgHandler,
            errmsgHandlerFatal,
            "MatchingFindCurrentStatus",
            funcs
        );

        // Session required, SIM server type, POST flag off; the form stays empty.
        webRequest.sessionExist = true;
        webRequest.ServerType = SERVER_TYPE.SIM;
        webRequest.isHttpMethodPOST = false;

        return webRequest;
    }

    public ServerWebRequest RequestFactory(
    	ServerWebRequestFunctions.ServerResponseDelegate rspDelegate,
		ServerWebRequestFunctions.ServerResponseDelegate rspErrDelegate,
    	ServerWebAccessManager.ErrorMessageHandler errmsgHandler,
    	ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,
    	ServerWebRequestFunctions funcs
    ) {

        // Uses NetworkContext.baseURL unless RequestFactory_Common is called directly.
        return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
    }

    public static ServerWebResponse ResponseFactory () {

        return new MatchingFindCurrentStatusResponse();
    }
}
