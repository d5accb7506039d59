/*
 * Sends a request to a server and passes the results back to a subclass. connect appends the JSON
 * arguments, encrypted with the request mode, to the base URL. It wires the handler's loaded,
 * error and loading callbacks to onLoaded, onError and onLoading, then hands the handler to
 * Connection.start. reconnect resends the handler stored by the latest connect call, so connect
 * must run first.
 */
using System.Collections;
using Dcs;
using Mode = Dcs.Security.Mode;
using RSAKey = Dcs.Security.RSAKey;
using Dorbetor;

namespace Server
{

	public abstract class Access
    {
        HttpHandler mHdl = null;
        RSAKey mKey = null;
        protected abstract void onLoaded(Rpc rpc);
        
        private Mode mReq = Mode.X_OR;
        private Mode mRes = Mode.X_OR;
        private string mUrl = string.Empty;
        public Access(string url, int timeout, Mode req_mode = Mode.X_OR, Mode res_mode = Mode.X_OR)
        {
            Log.v("Server.Access constructor");

            mUrl = url;
            // Adds a trailing slash so the payload appended in connect forms its own path segment,
            // e.g. "api" becomes "api/".
            if (mUrl[mUrl.Length - 1] != '/')
            {
                mUrl = mUrl + '/';
            }
            // set Security Mode
            mReq = req_mode;
            mRes = res_mode;
        }

        public void connect()
        {
            Log.v("Server.Access.connect(void)");
            this.connect(null);
        }

        public void connect(Hashtable json)
        {
            Log.v("Server.Access.connect(Hashtable) arg1:" + (null == json ? "null" : NewJSON.JsonEncode(json)));

            mHdl = new HttpHandler();

            string request = mUrl;
            // In RSA response mode a table is created even without arguments, because the key's
            // pem is added to it below.
            if ((null == json) && (Mode.RSA == mRes))
            {
                json = new Hashtable();
            }
            if (Mode.RSA == mRes)
            {
                mKey = new RSAKey();
                json.Add("pem", mKey.pem);
            }
            if(null != json)
            {
                request += Security.encrypt(mReq, NewJSON.JsonEncode(json));
            }

            mHdl.url = request;
            var my = this;
            mHdl.loaded = (byte[] data) => {
                // The response bytes are decoded with the response mode and the key made in this
                // connect call.
                Rpc rpc = new Rpc(mRes, data, mKey);
                my.onLoaded(rpc);
            };
            mHdl.error = (int error_code, HttpHandler handle) => {
                my.onError(error_code);
            };
            mHdl.loading = (float rate) => {
                my.onLoading(rate);
            };
            Connection.start(mHdl);
        }

        protected virtual void onError(int error_code)
        {
        }

        protected virtual void onLoading(float progress)
        {

        }

        public void reconnect()
        {
            Log.v("Server.Access.reconnect()");
            Connection.start(mHdl);
        }
    }
}
