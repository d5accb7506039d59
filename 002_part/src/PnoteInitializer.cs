/*
 * In Awake, registers the serialized mAccount string as the Pnote GUID through PnoteHandler,
 * skipping null or empty values; the other callbacks do nothing.
 */
using UnityEngine;

public class PnoteInitializer : MonoBehaviour {

	public string mAccount = "hogehoge";

	// Use this for initialization
	void Awake () {
		if(!string.IsNullOrEmpty(mAccount)){
			PnoteHandler.InitGUID(mAccount);
		}
	}
	
	void Start () {
		
	}

	void Update () {
	
	}

	void OnDestroy () {
	
	}
}
