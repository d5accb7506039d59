/*
 * Builds the create-room matching call and decodes the resulting room. Create stores a dungeon id,
 * an open flag, a room id and a room name on a MatchingCreateRoomRequest whose constructor
 * registers its own factories as delegates. When the web layer calls RequestFactory, those four
 * values are written as form fields to the base URL plus "MatchingCreateRoom.do". The reply fills
 * a fresh MatchingCreateRoomResponse through a stepwise parse helper that records exceptions
 * rather than throwing them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class MatchingCreateRoomResponse : ServerWebResponse {

    public SSvMatchingRoom room;		//作成に成功したルームの状態

    public MatchingCreateRoomResponse() : base() {

        // Room starts as an empty object, so it is non-null even before parsing.
        this.room = new SSvMatchingRoom();
        this.__type = "MatchingCreateRoom";
    }

    public override IEnumerator ParseResponse(Dictionary<string,object> dictionary) {

    	IEnumerator en = ServerResponseParseHelper.ParseClass_MatchingCreateRoomResponse(dictionary, this);
        
        while(true){
	        try{
		        // Guarding only MoveNext keeps the yield outside the try, as C# requires. Errors
		        // are stored with SetException and stop the loop.
		        if( !en.MoveNext() ){ break; }
	        }catch(System.Exception excp){
		        this.SetException(excp);
        		break;
        	}
        	yield return en;
        }
    }
}

public class MatchingCreateRoomRequest : ServerWebRequestFunctions {
    /// <summary>
    /// These fields are read only when the form is built, so changing them after Create but before
    /// RequestFactory runs changes what is sent.
    /// </summary>
    public int did;
    public int is_open;
    public long room_id;
    public string room_name;

    /// <summary>
    /// Private; Create is the only entry point, and the delegates are wired before the fields are
    /// copied.
    /// </summary>
    private MatchingCreateRoomRequest(int did, int is_open, long room_id, string room_name) {

    	this.ReqFactoryDelegate = RequestFactory;
    	this.RespFactoryDelegate = ResponseFactory;

        this.did = did;
        this.is_open = is_open;
        this.room_id = room_id;
        this.room_name = room_name;
    }
    
    public static MatchingCreateRoomRequest Create(int did, int is_open, long room_id, string room_name) {

    	return new MatchingCreateRoomRequest(did, is_open, room_id, room_name);
    }

    public ServerWebRequest RequestFactory_Common(
    	ServerWebRequestFunctions.ServerResponseDelegate rspDelegate,
		ServerWebRequestFunctions.ServerResponseDelegate rspErrDelegate,
    	ServerWebAccessManager.ErrorMessageHandler errmsgHandler,
    	ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,
    	ServerWebRequestFunctions funcs,
    	string stBaseURL
    ) {

        string urlCmd = stBaseURL + "MatchingCreateRoom.do";
        WWWForm wwwf = new WWWForm();

		// Numbers are sent as decimal text, e.g. is_open 1 becomes "1" and room_id 42 becomes
		// "42".
		wwwf.AddField("did",						this.did.ToString() );
		wwwf.AddField("is_open",						this.is_open.ToString() );
		wwwf.AddField("room_id",						this.room_id.ToString() );
		// room_name is passed through unchanged, with no ToString step.
		wwwf.AddField("room_name",						this.room_name );

        ServerWebRequest webRequest = new ServerWebRequest
        (
            urlCmd,
            wwwf,
            rspDelegate,
            rspErrDelegate,
            errmsgHandler,
            errmsgHandlerFatal,
            "MatchingCreateRoom",
            funcs
        );

        // Session required, SIM server type, POST flag off.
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

        // Uses NetworkContext.baseURL; call RequestFactory_Common for another base.
        return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
    }

    public static ServerWebResponse ResponseFactory () {

        return new MatchingCreateRoomResponse();
    }
}
