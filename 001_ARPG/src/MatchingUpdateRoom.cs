/*
 * Updates a matching room with its recruiting flag and an optional invite list, and reads back the
 * beacon interval. Create stores is_collect, room_id, invite_num and invite_ids on a
 * MatchingUpdateRoomRequest wired to its own factories. RequestFactory sends the three scalars and
 * then one repeated field per invite id to the base URL plus "MatchingUpdateRoom.do". The reply is
 * parsed into a MatchingUpdateRoomResponse through a stepwise helper that stores exceptions.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class MatchingUpdateRoomResponse : ServerWebResponse {

    public int interval;		//beacon送信間隔秒(0にはならない)

    public MatchingUpdateRoomResponse() : base() {

        // Stays 0 until parsed; the field comment says the server never sends zero, so zero marks
        // a missing value.
        this.interval = 0;
        this.__type = "MatchingUpdateRoom";
    }

    public override IEnumerator ParseResponse(Dictionary<string,object> dictionary) {

    	IEnumerator en = ServerResponseParseHelper.ParseClass_MatchingUpdateRoomResponse(dictionary, this);
        
        while(true){
	        try{
		        // The catch guards only MoveNext, as a yield cannot sit inside a try with a catch.
		        // A helper exception is kept via SetException and ends parsing.
		        if( !en.MoveNext() ){ break; }
	        }catch(System.Exception excp){
		        this.SetException(excp);
        		break;
        	}
        	yield return en;
        }
    }
}

public class MatchingUpdateRoomRequest : ServerWebRequestFunctions {
    public int is_collect;
    public long room_id;
    public int invite_num;
    public int[] invite_ids;

    /// <summary>
    /// Private; Create is the only entry point. The array reference is stored as given, so changes
    /// to it before RequestFactory runs show up in the form.
    /// </summary>
    private MatchingUpdateRoomRequest(int is_collect, long room_id, int invite_num, int[] invite_ids) {

    	this.ReqFactoryDelegate = RequestFactory;
    	this.RespFactoryDelegate = ResponseFactory;

        this.is_collect = is_collect;
        this.room_id = room_id;
        this.invite_num = invite_num;
        this.invite_ids = invite_ids;
    }
    
    public static MatchingUpdateRoomRequest Create(int is_collect, long room_id, int invite_num, int[] invite_ids) {

    	return new MatchingUpdateRoomRequest(is_collect, room_id, invite_num, invite_ids);
    }

    public ServerWebRequest RequestFactory_Common(
    	ServerWebRequestFunctions.ServerResponseDelegate rspDelegate,
		ServerWebRequestFunctions.ServerResponseDelegate rspErrDelegate,
    	ServerWebAccessManager.ErrorMessageHandler errmsgHandler,
    	ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,
    	ServerWebRequestFunctions funcs,
    	string stBaseURL
    ) {

        string urlCmd = stBaseURL + "MatchingUpdateRoom.do";
        WWWForm wwwf = new WWWForm();

		wwwf.AddField("is_collect",						this.is_collect.ToString() );
		wwwf.AddField("room_id",						this.room_id.ToString() );
		// invite_num is sent as given and is not compared with the length of invite_ids.
		wwwf.AddField("invite_num",						this.invite_num.ToString() );
			// A null or empty array adds no invite fields. Otherwise each id becomes its own
			// "invite_ids" field in array order, so {5, 9} sends "invite_ids=5" and then
			// "invite_ids=9".
			if(this.invite_ids != null && invite_ids.Length > 0) {
				foreach (int inviteId in this.invite_ids) {
					wwwf.AddField("invite_ids",						inviteId.ToString() );
				}
			}

        ServerWebRequest webRequest = new ServerWebRequest
        (
            urlCmd,
            wwwf,
            rspDelegate,
            rspErrDelegate,
            errmsgHandler,
            errmsgHandlerFatal,
            "MatchingUpdateRoom",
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

        return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
    }

    public static ServerWebResponse ResponseFactory () {

        return new MatchingUpdateRoomResponse();
    }
}
