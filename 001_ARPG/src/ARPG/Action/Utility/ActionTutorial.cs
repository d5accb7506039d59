/*
 * Shows loading-screen tips while the action scene loads, then hands control to the main scene
 * once loading is done. The static initData methods fill a shared id-to-tip dictionary and raise
 * the loaded flag. Start waits for that flag, then shows the tip from the id saved in
 * LocalSaveData. Update lets a click advance tips once the current one has been visible for the
 * wait time. When ActionMain is ready, nothing is loading or requesting and the local player has
 * loaded, it saves the next id, starts the action and destroys this object. RPCWrapper sends
 * Photon RPCs only while ActionRPC reports a connection.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Dorbetor;
using ARPG.Action;

/// <summary>
/// チュートリアル(ロード中Tips表示)
/// </summary>
public class ActionTutorial : MonoBehaviour {
    // 表示時間
    const float wait = 1.0f;
    // メイン
    ActionMain main = null;
    // Tips一覧
    static Dictionary<int, Tips> dic = null;
    // 中央背景
    public UITexture bg;
    // タイトル
    public UILabel Title;
    // テキスト
    public UILabel Text;
    // テキスト(画像有)
    public UILabel TextImg;
    // 説明用画像
    public UITexture img;
    // 説明全体
    public GameObject tips;

    /// <summary>
    /// next_id is the id the next tip search starts from, and show_id is the id actually on screen.
    /// </summary>
    int next_id;
    int show_id;

    /// <summary>
    /// Static and shared by every instance; set only by initData to the largest tip id, which is
    /// where show wraps back to 0.
    /// </summary>
    static int max_id;
    
    // 切り替わるまでの残り時間
    float timer;
    /// <summary>
    /// Becomes true only after the display time has passed, and only then does a mouse release
    /// advance to the next tip.
    /// </summary>
    bool skip = false;
    /// <summary>
    /// Read inside the texture callback, so an image that arrives after a text-only tip replaced it
    /// stays hidden.
    /// </summary>
    bool mShowImage = false;
    static bool loaded = false;
    float mLoadTime = 0.0f;

    public class Tips {
        public int id;
        public int worldId;
        public string title;
        public string message;
        public string imageFile;

        public Tips(SSvLoadingTip t) {
            this.id = t.id;
            this.worldId = 0;
            this.title = t.title;
            this.message = t.message;
            this.imageFile = t.image_file;
        }

        public Tips() {
        }
    }

    static TextureAssetCallBack.CallBack aod;
    void Awake() {
        ARPG.Action.DataManager.get();
        new TextureAssetCallBack(ref bg, ActionSettings.getAreaBG(), "Map/" + ActionSettings.getAreaBG() + ".jpg", delegate(GameObject go) {}, false);
        this.tips.SetActive(false);                     // 初期状態は非表示
        if (ActionSettings.matchingType != Matching.ConnectType.SINGLE) {
            // フレンド情報・定型文取得
            RequestManager.GetInstance().RequestPlayerFriends(true, false);
            RequestManager.GetInstance().RequestAutoWords(null, true, false);
        }
        // 通知設定
        RequestManager.GetInstance().RequestMsgSetting(false, true);
        mLoadTime = Time.realtimeSinceStartup;
    }

    /// <summary>
    /// 初期化
    /// </summary>
    IEnumerator Start() {
        // Start runs as a coroutine, polling each frame until initData has filled the dictionary.
        while (!loaded) {
            yield return null;
        }
        next_id = LocalSaveData.GetInstance().m_tipsCt;
        show_id = this.show(next_id);
        next_id = show_id + 1;
    }

    /// <summary>
    /// Tips表示
    /// </summary>
    /// <param name="i">表示するID</param>
    /// <returns></returns>
    int show(int i) {
        Tips tp = null;
        // With no tips the id is returned unchanged and nothing is shown, so the tips panel stays
        // hidden.
        if (dic.Count == 0) {
            return i;
        }
        // Scans upward for an existing id and wraps to 0 past max_id; with ids {0,2,5}, i=3 finds
        // 5 and i=6 wraps to find 0.
        for ( ; ; ) {
            if (dic.ContainsKey(i)) {
                tp = dic[i];
                break;
            }
            i ++;
            if (i > max_id) {
                i = 0;
            }
        }
        // Hides the old image until the new texture, if any, has loaded.
        this.activateImage(false);
        this.Title.text = tp.title;
        //-- Fix Rich text
        string sMessage = Utility.ConvMesString(tp.message);
        if (string.IsNullOrEmpty(tp.imageFile)) {
            this.Text.text = sMessage;
            this.activateText(false);
            this.tips.SetActive(true);      // タグを表示
            mShowImage = false;
        } else {
            this.mShowImage = true;
            this.TextImg.text = sMessage;
            this.activateText(true);
            // For image tips the panel is only shown from the load callback, once the texture
            // exists.
            new TextureAssetCallBack(ref img, string.Empty, "Action2D/" + tp.imageFile + ".png", delegate(GameObject go) {
                this.activateImage(this.mShowImage);  // 画像表示
                this.tips.SetActive(true);      // タグを表示
            }, false);
        }
        // The tip must stay up for wait seconds of real time before a click can replace it.
        this.timer = ActionMain.Time_realtimeSinceStartup + wait;
        this.skip  = false;
        return i;
    }

    /// <summary>
    /// テキスト表示
    /// </summary>
    /// <param name="flg">If set to <c>true</c> flg.</param>
    void activateText(bool flg) {
        Text   .gameObject.SetActive(!flg);
        TextImg.gameObject.SetActive( flg);
    }

    /// <summary>
    /// 画像表示
    /// </summary>
    /// <param name="flg">If set to <c>true</c> flg.</param>
    void activateImage(bool flg) {
        img.gameObject.SetActive(flg);
    }

    void Update() {
        // メインシーンの残り時間が減るまで待機
        if (main != null) {
            // Finishes only when the main scene is ready and no asset bundle load or server
            // request is still running.
            if (main.isReady() && !AssetbundleLoader2.getInstance().isBusy() && !RequestManager.GetInstance().GetIsRequesting()) {
                Log.d("ActionTutorial.Update");
                bool frgl = true;
                bool myfl = false;
                // Null entries are skipped; every other player must have finished loading, and one
                // of them must be the local player.
                foreach (ActionPlayer ap in main.getPlayers()){
                    if (ap == null) {
                        continue;
                    } else if(ap.isLoading()){
                        Log.d("ActionTutorial.Update now loading " + ap.PlayerName);
                        frgl = false;
                    } else {
                        Log.d("ActionTutorial.Update OK " + ap.PlayerName);
                        if (ap.isMyPlayer()) {
                            myfl = true;
                        }
                    }
                }
                if (frgl && myfl) {
                    LocalSaveData ls = LocalSaveData.GetInstance();
                    // If loading ends before the timer runs out, next_id has not moved past
                    // show_id yet, so the same tip comes up first on the next loading screen.
                    ls.m_tipsCt = this.next_id;
                    main.start_action();
                    Destroy(this.gameObject);
                }
            }
        } else {
            // The main instance is fetched lazily, so the ready check starts on a later frame.
            main = ActionMain.getInstance();
        }
        // データが読み込まれていない場合は処理しない。
        if (loaded) {
            if (this.skip) {
                if (Input.GetMouseButtonUp(0)) {
                    this.show_id = this.show(this.next_id);
                    SoundManager.GetInstance().PlayOneShot("Sound/SeSystem/sys_touch04", 1, 1);
                }
            } else if (this.timer < ActionMain.Time_realtimeSinceStartup) {
                // After the timeout, the next search starts after the tip now shown.
                this.next_id = this.show_id + 1;
                this.skip = true;
            }
        }
    }

    /// <summary>
    /// データを設定する関数 
    /// リスト版
    /// </summary>
    /// <param name="dat">Dat.</param>
    public static void initData(List<Tips> dat) {
        // Replaces any earlier data; a duplicate id makes Dictionary.Add throw, so loaded is not
        // set.
        dic = new Dictionary<int, Tips>();
        max_id = 0;
        int cnt = dat.Count;
        for (int i = 0; i < cnt; i ++) {
            Tips tp = dat[i];
            dic.Add(tp.id, tp);
            if (tp.id > max_id) {
                max_id = tp.id;
            }
        }
        loaded = true;
    }

    /// <summary>
    /// データを設定する関数
    /// 配列版
    /// </summary>
    /// <param name="data">Data.</param>
    public static void initData(SSvLoadingTip[] data) {
        // Same as the list version, but it builds each tip from a server entry, with worldId set
        // to 0.
        dic = new Dictionary<int, Tips>();
        max_id = 0;
        foreach (SSvLoadingTip dat in data) {
            Tips tp = new Tips(dat);
            dic.Add(tp.id, tp);
            if (tp.id > max_id) {
                max_id = tp.id;
            }
        }
        loaded = true;
    }
}

namespace ARPG.Action.Utility{
    /// <summary>
    /// Routes calls through the given PhotonView, but only while the shared ActionRPC instance
    /// exists and reports a connection.
    /// </summary>
    public class RPCWrapper {
        ActionRPC rpc;
        PhotonView nv;

        public RPCWrapper( PhotonView n ){
            rpc = ActionRPC.getInstance();
            nv = n;
        }

        /// <summary>
        /// すべてのプレイヤーを対象とするRPC呼び出し
        /// </summary>
        /// <param name="func">呼び出す関数名</param>
        /// <param name="mode">対象指定</param>
        /// <param name="args">可変メッセージ</param>
        public void RPC(string func, PhotonTargets mode, params object[] args) {
            // Without an ActionRPC instance or a connection the call is dropped silently.
            if (rpc == null) return;
            if (!rpc.Connected) return;
            // Exceptions from the send are logged and not rethrown.
            try {
                nv.RPC(func, mode, args);
            } catch (System.Exception e) {
                Log.e(e.Message);
            }
        }

        /// <summary>
        /// 特定プレイヤーを対象とするRPC呼び出し
        /// </summary>
        /// <param name="func">呼び出す関数名</param>
        /// <param name="target">プレイヤー指定</param>
        /// <param name="args">可変メッセージ</param>
        public void RPC(string func, PhotonPlayer target, params object[] args) {
            // Same guards as the broadcast overload, but it sends to one player.
            if (rpc == null) return;
            if (!rpc.Connected) return;
            try {
                nv.RPC(func, target, args);
            } catch (System.Exception e) {
                Log.e(e.Message);
            }
        }
    }
}
