/*
 * Looks up matching rooms for one dungeon. Create stores dungeon_id on a MatchingFindRoomRequest
 * whose constructor registers its factories as delegates. RequestFactory sends that id as the only
 * form field to the base URL plus "MatchingFindRoom.do". The reply is parsed into a
 * MatchingFindRoomResponse carrying a list of room ids.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class MatchingFindRoomResponse : ServerWebResponse {

    public long[] room_ids;		//ルーム存在イベントで使用するルームIDのリスト

    public MatchingFindRoomResponse() : base() {

        // Starts null rather than empty, so callers must null-check it if the parser does not
        // assign an array.
        this.room_ids = null;
        this.__type = "MatchingFindRoom";
    }

    public override IEnumerator ParseResponse(Dictionary<string,object> dictionary) {

    	IEnumerator en = ServerResponseParseHelper.ParseClass_MatchingFindRoomResponse(dictionary, this);
        
        while(true){
	        try{
		        // Only MoveNext is guarded, keeping the yield outside the try as C# demands. A
		        // parse exception is saved with SetException and ends the loop.
		        if( !en.MoveNext() ){ break; }
	        }catch(System.Exception excp){
		        this.SetException(excp);
        		break;
        	}
        	yield return en;
        }
    }
}

public class MatchingFindRoomRequest : ServerWebRequestFunctions {
    public int dungeon_id;

    /// <summary>
    /// Private; Create is the only path, and it returns an instance with both delegates already
    /// set.
    /// </summary>
    private MatchingFindRoomRequest(int dungeon_id) {

    	this.ReqFactoryDelegate = RequestFactory;
    	this.RespFactoryDelegate = ResponseFactory;

        this.dungeon_id = dungeon_id;
    }
    
    public static MatchingFindRoomRequest Create(int dungeon_id) {

    	return new MatchingFindRoomRequest(dungeon_id);
    }

    public ServerWebRequest RequestFactory_Common(
    	ServerWebRequestFunctions.ServerResponseDelegate rspDelegate,
		ServerWebRequestFunctions.ServerResponseDelegate rspErrDelegate,
    	ServerWebAccessManager.ErrorMessageHandler errmsgHandler,
    	ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,
    	ServerWebRequestFunctions funcs,
    	string stBaseURL
    ) {

        string urlCmd = stBaseURL + "MatchingFindRoom.do";
        WWWForm wwwf = new WWWForm();

		// Read at build time, so the value sent is whatever dungeon_id holds when RequestFactory
		// runs; 7 is sent as "7".
		wwwf.AddField("dungeon_id",						this.dungeon_id.ToString() );

        ServerWebRequest webRequest = new ServerWebRequest
        (
            urlCmd,
            wwwf,
            rspDelegate,
            rspErrDelegate,
            errmsgHandler,
            errmsgHandlerFatal,
            "MatchingFindRoom",
            funcs
        );

        // Session required, SIM server, POST flag off.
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

        // Builds against NetworkContext.baseURL; RequestFactory_Common accepts another base.
        return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
    }

    public static ServerWebResponse ResponseFactory () {

        return new MatchingFindRoomResponse();
    }
}
