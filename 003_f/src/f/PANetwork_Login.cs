/*
 * Drives logging in to the game server through a small state machine. A request records in
 * m_RequestStep what to do once connected and then calls ConnectServer; OnReadyToLogin carries out
 * that step. The step can be only report the connection, send a password or token login, or send a
 * session check. Login replies go through RecvLoginAck to OnLoginResult and the OnLoginDelegate
 * callback. Check replies go through RecvLoginCheckAck, and for three result codes through a
 * refresh request and RecvLoginRefreshAck, ending in processLoginResult and the
 * OnLoginCheckDelegate callback. m_IsTokenLogin decides which stored request packet is sent and
 * which one's transaction id a reply is compared with.
 */
using System.Security.Cryptography;
using dranotra;
using LitJson;
using UnityEngine;

namespace f
{
    /// <summary>
    /// 서버 로그인에 대한 로직을 처리한다.
    /// </summary>
    public class PANetwork_Login :PANetworkSub
    {
        #region Delegates
        public delegate void OnLoginForOnlyGameConfigDelegate();
        /// <summary>
        /// resultCode 0 counts as logged in; -1 is passed when there is no current account to
        /// check.
        /// </summary>
        public delegate void OnLoginCheckDelegate(int resultCode, string strErrorNo);

        // 로그인 결과 콜백 함수
        public delegate void OnLoginDelegate(int resultCode, string strCapchaKey, string strErrorNo);
        #endregion

        #region #Enum

        /// <summary>
        /// None means nothing is pending; each send method resets the step to None so a later ready
        /// call does not resend.
        /// </summary>
        public enum eRequestStep
        {
            None,
            GameConfig,
            Login,
            LoginCheck
        };
        #endregion

        #region #private

        // 서버로그인 리퀘스트 패킷
        dranotra.ARCACLIENT_LOGIN_REQ_PACKET m_LoginReqPacket;

        // 서버로그인 응답 패킷
        dranotra.ARCACLIENT_LOGIN_ACK_PACKET m_LoginAckPacket;

        /// <summary>
        /// The token request is built before connecting and kept here until SendLoginPacket or
        /// SendLoginCheckPacket sends it and RecvLoginAck compares its transaction id.
        /// </summary>
        private dranotra.ARCACLIENT_LOGIN_TOKEN_REQ_PACKET m_LoginTokenReqPacket;
        /// <summary>
        /// Kept so RecvLoginCheckAck can compare its transaction id with the reply's.
        /// </summary>
        private dranotra.ARCACLIENT_LOGIN_CHECK_REQ_PACKET m_LoginCheckReqPacket;
        private dranotra.ARCACLIENT_LOGIN_CHECK_ACK_PACKET m_LoginCheckAckPacket;
        /// <summary>
        /// Set only by SendLoginRefreshPacket and read by RecvLoginRefreshAck for the transaction
        /// id comparison.
        /// </summary>
        private dranotra.ARCACLIENT_LOGIN_REFRESH_REQ_PACKET m_LoginRefreshReqPacket;
        private dranotra.ARCACLIENT_LOGIN_REFRESH_ACK_PACKET m_LoginRefreshAckPacket;

        // 서버 연결 후 진행할 단계.
        eRequestStep m_RequestStep = eRequestStep.None;

        // 서버 연결 성공시 콜백
        OnLoginForOnlyGameConfigDelegate m_OnConnected = null;

        // 로그인 확인 결과 콜백
        OnLoginCheckDelegate  m_OnLoginCheckResult = null;

        // 로그인 결과 콜백
        OnLoginDelegate m_OnLoginResult = null;

        // QQ Login Queue에서 진행한 경우.
        bool m_IsLoginQueue = false;

        // 서버로그인 여부.
        bool m_IsLoggedIn = false;

        /// <summary>
        /// True after RequestLoginToken and false after RequestLogin or RequestQQToken; it selects
        /// the packet sent and the request matched on reply.
        /// </summary>
        bool m_IsTokenLogin = false;

        /// <summary>
        /// Last server type connected to; ConnectServer(-1) reuses it and a successful login passes
        /// it to PAGameDataManager.
        /// </summary>
        int m_ServerType = 0;

        /// <summary>
        /// EncryptString applies these 16 bytes cyclically; nothing in this class writes to the
        /// array after allocation.
        /// </summary>
        private byte[] m_XorKey = new byte[16];
        #endregion




        /// <summary>
        /// 생성자.
        /// </summary>
        public PANetwork_Login() :base()
        {
        }

        /// <summary>
        /// Set by OnLoginResult or processLoginResult and cleared by Disconnected.
        /// </summary>
        public bool IsLoggedIn { get { return m_IsLoggedIn; } }
    

        /// <summary>
        /// 서버로부터 받은 패킷을 처리한다.
        /// </summary>
        /// <param name="packet"></param>
        public override void ProcessPackets( LMPacket packet)
        {
            // The token login reply shares ARCACLIENT_LOGIN_ACK with the password login, so both
            // end in RecvLoginAck.
            switch ((PAProtocols)packet.Command)
            {
                case PAProtocols.ARCACLIENT_LOGIN_ACK:
                    RecvLoginAck(packet);
                    break;

                case PAProtocols.ARCACLIENT_LOGIN_CHECK_ACK:
                    RecvLoginCheckAck(packet);
                    break;

                case PAProtocols.ARCACLIENT_LOGIN_REFRESH_ACK:
                    RecvLoginRefreshAck(packet);
                    break;
            }
        }


        /// <summary>
        /// 서버와의 연결이 끊어짐을 처리한다.
        /// </summary>
        public override void Disconnected()
        {
            // Only the flag is cleared; pending callbacks and packets are kept for a retry.
            m_IsLoggedIn = false;
        }

        /// <summary>
        /// 서버 연결 후 다음 단계를 진행한다.
        /// </summary>
        public void OnReadyToLogin()
        {
            // Each send case resets m_RequestStep, but the GameConfig case leaves it unchanged,
            // and a None step does nothing.
            switch (m_RequestStep)
            {
                case eRequestStep.GameConfig:
                    PAGlobalUI.Instance.HideNetworkIndicator();

                    if (m_OnConnected != null)
                    {
                        m_OnConnected();
                    }
                    break;

                case eRequestStep.Login:
                    SendLoginPacket();
                    break;

                case eRequestStep.LoginCheck:
                    SendLoginCheckPacket();
                    break;
            }
        }

        /// <summary>
        /// 마스터 서버에 연결한다.
        /// </summary>
        /// <param name="serverType">서버 Type 0=Live, 1=Test, 2=Manager</param>
        private void ConnectServer(int serverType)
        {
            // A negative type means "reuse the last one"; for example, after a connect to type 1,
            // ConnectServer(-1) connects to type 1 again.
            if (serverType < 0)
            {
                serverType = m_ServerType;
            }

            m_ServerType = serverType;
            // The address and port for the type are looked up through PAPersistent.
            string serverIp = PAPersistent.Instance.GetGameServerAddr(serverType);
            int serverPort = PAPersistent.Instance.GetGameServerPort(serverType);

            // Three cases: not connected opens a connection; connected elsewhere disconnects first
            // and reconnects; already on this address reports the existing connection through
            // PANetwork instead of reconnecting.
            if (!LMNetworkManager.instance.isConnected)
            {
                PANetwork.Instance.ConnectToServer(serverIp, serverPort);
            }
            else if( !LMNetworkManager.instance.IsCurrentAddress(serverIp, serverPort))// 이미 서버에 연결 돼있다면. 
            {
                // 이전에 접속했던 서버와 다른 서버면.
                PANetwork.Instance.ForceDisconnect();// 기존서버 연결을 끊고 연결한다.
                PANetwork.Instance.ConnectToServer(serverIp, serverPort);
            }
            else
            {
                PANetwork.Instance.OnConnectSuccess_Already();
            }
        }
        /// <summary>
        /// 마지막 계정의 서버에 연결을 요청한다.
        /// </summary>
        /// <param name="cbSuccess">연결 성공시 호출할 콜백</param>
        public void DoRequestLoginForOnlyGameConfig(OnLoginForOnlyGameConfigDelegate cbSuccess)
        {
            // The indicator gets RetryConnect as its retry action, which repeats this connect
            // without a new callback.
            PAGlobalUI.Instance.ShowNetworkIndicator(RetryConnect);

            m_RequestStep = eRequestStep.GameConfig;
            m_OnConnected = cbSuccess;

            // Uses the current account's server type when there is one; otherwise it uses type 0.
            if (PAGameDataManager.instance.GetCurrentAccount() != null)
            {
                Debug.Log("Last Server Type = " + PAGameDataManager.instance.GetCurrentAccount().ServerType.ToString());
                ConnectServer(PAGameDataManager.instance.GetCurrentAccount().ServerType);
            }
            else
            {
                Debug.Log("Last Server Type = No Account");
                ConnectServer(0);
            }
        }
        /// <summary>
        /// 서버 연결을 다시 요청한다.
        /// </summary>
        private void RetryConnect()
        {
            // Keeps the callback from the original request and reconnects to the last server type
            // through -1.
            PAGlobalUI.Instance.ShowNetworkIndicator(RetryConnect);

            m_RequestStep = eRequestStep.GameConfig;

            ConnectServer(-1);
        }

        /// <summary>
        /// 계정 이름과 비밀번호로 로그인을 요청한다.
        /// </summary>
        /// <param name="strUserName">로그인할 계정의 이름</param>
        /// <param name="strPassword">로그인할 계정의 비밀번호</param>
        /// <param name="cbResult">로그인 결과를 받을 콜백</param>
        public void DoRequestLogin(string strUserName, string strPassword, OnLoginDelegate cbResult)
        {
            // Passing null captcha values makes RequestLogin leave the captcha fields of the
            // packet unset.
            RequestLogin(strUserName, strPassword, null, null, cbResult);
        }
        /// <summary>
        /// QQ 로그인 결과에 대한 토큰 로그인을 요청한다.
        /// </summary>
        /// <param name="qqLoginResult">JSON으로 인코딩된 QQ 로그인 결과</param>
        /// <param name="cbResult">로그인 결과를 받을 콜백</param>
        public void DoRequestLoginToken(string qqLoginResult, OnLoginDelegate cbResult)
        {
            RequestLoginToken(qqLoginResult, cbResult);
        }

        /// <summary>
        /// 캡차 정보와 함께 로그인을 요청한다.
        /// </summary>
        /// <param name="strUserName">로그인할 계정의 이름</param>
        /// <param name="strPassword">로그인할 계정의 비밀번호</param>
        /// <param name="strCaptchaKey">캡차 키</param>
        /// <param name="strCaptchaText">캡차 입력 값</param>
        /// <param name="cbResult">로그인 결과를 받을 콜백</param>
        public void DoRequestLoginCaptcha(string strUserName, string strPassword, string strCaptchaKey, string strCaptchaText, OnLoginDelegate cbResult)
        {
            RequestLogin(strUserName, strPassword, strCaptchaKey, strCaptchaText, cbResult);
        }

        // 암호화
        private string EncryptString(string text)
        {
            // XORs each UTF-8 byte with key byte i % 16, then Base64-encodes; for example, byte 20
            // uses key byte 4, and 44 input bytes give a 60-character result.
            byte[] byteArray = System.Text.Encoding.UTF8.GetBytes(text);
            for (int i = 0; i < byteArray.Length; i++)
            {
                byteArray[i] = (byte)(byteArray[i] ^ m_XorKey[i % 16]);
            }

            string encryptedBase64String = System.Convert.ToBase64String(byteArray);

            return encryptedBase64String;
        }


        /// <summary>
        /// 로그인을 요청한다.
        /// </summary>
        /// <param name="strUserName">로그인할 계정의 이름</param>
        /// <param name="strPassword">로그인할 계정의 비밀번호</param>
        /// <param name="strCaptchaKey">캡차 키</param>
        /// <param name="strCaptchaText">캡차 입력 값</param>
        /// <param name="cbResult">로그인 결과를 받을 콜백</param>
        public void RequestLogin(string strUserName, string strPassword, string strCaptchaKey, string strCaptchaText, OnLoginDelegate cbResult)
        {
            m_IsTokenLogin = false;
            // A retry from the indicator reconnects and resends the packet built below.
            PAGlobalUI.Instance.ShowNetworkIndicator(RetryLoginConnect);
            m_OnLoginResult = cbResult;

            // Lowercasing makes "Alice" and "alice" produce the same login name and password hash.
            strUserName = strUserName.ToLower();
            // Only the first 16 characters are used; for example, a 20-character password is
            // hashed as its first 16 characters.
            if (strPassword.Length>16)
            {
                strPassword = strPassword.Substring(0, 16);
            }

            //1차 가공
            string tempString = strUserName + PartitionEditor.OpenAspect(27538) + strPassword;

            // 패킷 생성
            m_LoginReqPacket = new dranotra.ARCACLIENT_LOGIN_REQ_PACKET();
            m_LoginReqPacket.transaction_id = PANetwork.Instance.MakeClientTransactionID();

            // The login name is sent through EncryptString rather than as plain text.
            m_LoginReqPacket.login_name = EncryptString(strUserName);
            m_LoginReqPacket.is_persistent = true;
            // Captcha fields are set only when both the key and the text are non-null.
            if (strCaptchaKey != null && strCaptchaText != null)
            {
                m_LoginReqPacket.captcha_key = strCaptchaKey;
                m_LoginReqPacket.captcha_text = strCaptchaText;

                Debug.Log(PartitionEditor.OpenAspect(40217) + m_LoginReqPacket.captcha_key);
                Debug.Log(PartitionEditor.OpenAspect(40244) + m_LoginReqPacket.captcha_text);
            }

            // 암호화 시작
            SHA256 sha256 = SHA256.Create();
            // SHA-256 gives 32 bytes, Base64 turns them into 44 characters, and EncryptString
            // turns those into a 60-character value.
            byte[] sha256Bytes = sha256.ComputeHash(System.Text.Encoding.UTF8.GetBytes(tempString));

            string sha256String = System.Convert.ToBase64String(sha256Bytes);

            string encryptedBase64String = EncryptString(sha256String);
            m_LoginReqPacket.password_hash = encryptedBase64String;
            m_LoginReqPacket.client_version = PAPersistent.Instance.ClientVersion;

            // 연결 후 로그인 요청
            m_RequestStep = eRequestStep.Login;
            // Password login always connects to server type 0; the packet is sent only when
            // OnReadyToLogin sees the Login step.
            ConnectServer(0);
        }


        /// <summary>
        /// 토큰 로그인을 요청한다.
        /// </summary>
        /// <param name="qqLoginResult">JSON으로 인코딩된 QQ 로그인 결과</param>
        /// <param name="cbResult">로그인 결과를 받을 콜백</param>
        public void RequestLoginToken(string qqLoginResult, OnLoginDelegate cbResult)
        {
            m_IsTokenLogin = true;
            PAGlobalUI.Instance.ShowNetworkIndicator(RetryLoginConnect);
            m_OnLoginResult = cbResult;

            // The packet is built before connecting so it is ready when OnReadyToLogin sends it.
            MakeLoginTokenPacket(qqLoginResult);

            // 연결 후 로그인 요청
            m_RequestStep = eRequestStep.Login;
            ConnectServer(0);
        }

        // Json에서 id를 가져옴
        private void MakeLoginTokenPacket(string qqLoginResult)
        {
            // The JSON is read as an array; the loop keeps only the last element's fields.
            JsonData jd = JsonMapper.ToObject(qqLoginResult);
            string encoded = string.Empty;
            string qqid = string.Empty;
            string appid = string.Empty;
            string openId = string.Empty;


            // Each element overwrites the four strings, so with two entries the second one wins.
            for (int i = 0; i < jd.Count; i++)
            {
                encoded = jd[i]["text"].ToString();
                qqid = jd[i]["id"].ToString();
                appid = jd[i]["code"].ToString();
                openId = jd[i]["openId"].ToString();
            }

            // With an empty array the strings stay empty, so the token is zero bytes and the
            // ToUInt32 calls below throw FormatException.
            byte[] loginToken = System.Convert.FromBase64String(encoded);
            Debug.Log("OpenId : " + openId + " QQ-Id : " + qqid + " bytecount : " + loginToken.Length);
            // The open id, not the numeric id, is stored as the last id for later token checks.
            PAGameDataManager.instance.LastQQId = openId;

            // 패킷 생성
            m_LoginTokenReqPacket = new ARCACLIENT_LOGIN_TOKEN_REQ_PACKET();
            m_LoginTokenReqPacket.transaction_id = PANetwork.Instance.MakeClientTransactionID();
            m_LoginTokenReqPacket.login_token = loginToken;
            // Both ids must be decimal text that fits a 32-bit unsigned value, or Convert throws.
            m_LoginTokenReqPacket.qqid =  System.Convert.ToUInt32(qqid);
            m_LoginTokenReqPacket.app_id = System.Convert.ToUInt32(appid);
            m_LoginTokenReqPacket.client_version = PAPersistent.Instance.ClientVersion;
        }

        /// <summary>
        /// 마스터 서버에 로그인한다.
        /// </summary>
        private void RetryLoginConnect()
        {
            // Retry reuses the already built login or token packet and reconnects to the last
            // server type.
            PAGlobalUI.Instance.ShowNetworkIndicator(RetryLoginConnect);

            m_RequestStep = eRequestStep.Login;

            ConnectServer(-1);
        }



        /// <summary>
        /// 마스터 서버에 로그인 요청한다.
        /// </summary>
        private void SendLoginPacket()
        {
            // Password login sends m_LoginReqPacket and token login sends m_LoginTokenReqPacket;
            // the token reply still comes back as a LOGIN_ACK.
            if (!m_IsTokenLogin)
            {
                LMNetworkManager.instance.SendPacket(LMPacket.Factory((int)PAProtocols.ARCACLIENT_LOGIN_REQ, m_LoginReqPacket));
            }
            else
            {
                 LMNetworkManager.instance.SendPacket(LMPacket.Factory((int)PAProtocols.ARCACLIENT_LOGIN_TOKEN_REQ, m_LoginTokenReqPacket));
            }

            // Resetting the step stops a repeated ready notice from sending the login twice.
            m_RequestStep = eRequestStep.None;
        }


        //========================Login===========================
        /// <summary>
        /// 마스터 서버 로그인 결과를 받는다.
        /// </summary>
        /// <param name="packet"></param>
        private void RecvLoginAck(LMPacket packet)
        {
            // A version mismatch returns without hiding the indicator or calling the callback.
            m_LoginAckPacket = packet.Data as dranotra.ARCACLIENT_LOGIN_ACK_PACKET;

            // 서버의 버전을 체크한다. 버전이 틀리면 중단한다.
            if (m_LoginAckPacket.arca_protocol_versionSpecified)
            {
                if (PAGlobalUI.Instance.IsDifferentServerVersion(m_LoginAckPacket.arca_protocol_version))
                {
                    return;
                }
            }

            // The reply must carry the transaction id of whichever request was sent; a mismatch is
            // reported as a network error and the callback is not called.
            if (!m_IsTokenLogin)
            {
                if (m_LoginReqPacket.transaction_id != m_LoginAckPacket.transaction_id)
                {
                    PANetwork.Instance.NetworkError("transaction_id error");
                    return;
                }
            }
            else
            {
                if (m_LoginTokenReqPacket.transaction_id != m_LoginAckPacket.transaction_id)
                {
                    PANetwork.Instance.NetworkError("transaction_id error");
                    return;
                }
            }

            // On success the account data is stored together with the server type used, then
            // StoreHelper saves it.
            if (m_LoginAckPacket.result == dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_OK)
            {
                PAGameDataManager.instance.RecvLoginAck(m_LoginAckPacket, m_ServerType);
                StoreHelper.Instance.Save();
            }
            else
            {
                Debug.Log("ARCACLIENT_LOGIN_ACK result Fail : " + m_LoginAckPacket.result.ToString());
                if (m_LoginAckPacket.error_noSpecified)
                {
                    Debug.Log("ARCACLIENT_LOGIN_ACK error no : " + m_LoginAckPacket.error_no.ToString());
                }
                if (m_LoginAckPacket.error_textSpecified)
                {
                    Debug.Log("ARCACLIENT_LOGIN_ACK error text : " + m_LoginAckPacket.error_text.ToString());
                }
            }
            // Both success and failure reach OnLoginResult, which reports the result code to the
            // caller.
            OnLoginResult(m_LoginAckPacket.result, m_LoginAckPacket.error_no);
        }
        private void OnLoginResult(dranotra.ARCACLIENT_LOGIN_ACK_PACKET.eResult result, string strErrorNo)
        {
            // The captcha key is passed on only if the server set it; otherwise the callback gets
            // an empty string.
            string CapchaKey = string.Empty;
            if (m_LoginAckPacket.captcha_keySpecified)
            {
                CapchaKey = m_LoginAckPacket.captcha_key;
            }

            // The request packets are single-use, so clearing them means a new login must build
            // fresh ones.
            m_LoginReqPacket = null;
            m_LoginTokenReqPacket = null;
            m_LoginAckPacket = null;

            PAGlobalUI.Instance.HideNetworkIndicator();

            // Only RP_OK marks the client as logged in.
            m_IsLoggedIn = (result == ARCACLIENT_LOGIN_ACK_PACKET.eResult.RP_OK);

            if (m_OnLoginResult != null)
            {
                // The callback is cleared before it is called, so a callback that starts a new
                // login keeps the new callback, and a duplicate reply finds none.
                OnLoginDelegate callback = m_OnLoginResult;
                m_OnLoginResult = null;
                callback((int)result, CapchaKey, strErrorNo);
            }
        }

        /// <summary>
        /// QQ 로그인 Queue에서 로그인을 요청한다.
        /// </summary>
        /// <param name="accountIndex">로그인할 계정의 번호</param>
        /// <param name="cbResult">로그인 확인 결과를 받을 콜백</param>
        public void DoRequestLoginCheck(int accountIndex, OnLoginCheckDelegate cbResult)
        {
            PAGlobalUI.Instance.ShowNetworkIndicator(RetryLoginCheckConnect);

            m_OnLoginCheckResult = cbResult;

            // An index is used only when it is within 0 to the account count minus 1; for example,
            // -1 keeps the current account.
            if (accountIndex >= 0 )
            {
                if( accountIndex < PAGameDataManager.instance.GetAccountCount())
                {
                    PAGameDataManager.instance.SetCurrentAccount( accountIndex );
                }
            }

            // Not being in the queue lets processLoginResult hide the indicator shown above.
            m_IsLoginQueue = false;
            RequestQQToken();
        }
        private void RequestQQToken()
        {
            // Resetting the flag makes SendLoginCheckPacket use the session check unless a token
            // login changes the flag in the meantime.
            m_IsTokenLogin = false;

            // With no current account the check ends at once with result -1 and no connection.
            if( PAGameDataManager.instance.GetCurrentAccount() == null)
            {
                processLoginResult(-1, string.Empty);
                return;
            }

            // The step is set before either branch, so whichever path connects next ends in
            // SendLoginCheckPacket.
            m_RequestStep = eRequestStep.LoginCheck;

            PANetwork.Instance.WaitQQLoginProcess();

            string qqid = PAGameDataManager.instance.GetCurrentAccount().QQId;

            // An account logged in by ID and password has no QQ id: its session goes to LOGIN_CHECK_REQ.
            if (string.IsNullOrEmpty(qqid))
            {
                // Connects to the account's own server type instead of type 0.
                ConnectServer(PAGameDataManager.instance.GetCurrentAccount().ServerType);
                return;
            }

            Debug.Log("Last QQ ID : " + qqid );
            // Asks TencentLoginMessenger for a token for this id; no connection is opened in this
            // branch.
            TencentLoginMessenger.GetInstance().CallFunction("token", qqid );
        }

        private void RetryLoginCheckConnect()
        {
            // Retries the check against the last server type, keeping the pending check callback.
            PAGlobalUI.Instance.ShowNetworkIndicator(RetryLoginCheckConnect);

            m_RequestStep = eRequestStep.LoginCheck;

            ConnectServer(-1);
        }

        /// <summary>
        /// QQ Login Queue에서 마스터 서버에 로그인한다.
        /// </summary>
        public void DoRequestLoginCheck(OnLoginCheckDelegate cbResult)
        {
            // This queue variant keeps the current account and does not show the indicator, and
            // the queue flag leaves the indicator alone afterward.
            m_OnLoginCheckResult = cbResult;
            m_IsLoginQueue = true;

            RequestQQToken();
        }

        /// <summary>
        /// 마스터 서버에 로그인 확인요청한다.
        /// </summary>
        private void SendLoginCheckPacket()
        {
            if (!m_IsTokenLogin)
            {
                // A new check packet is built on every send, so each attempt has its own
                // transaction id, session and expiry from the current account.
                m_LoginCheckReqPacket = new dranotra.ARCACLIENT_LOGIN_CHECK_REQ_PACKET();
                m_LoginCheckReqPacket.transaction_id = PANetwork.Instance.MakeClientTransactionID();
                m_LoginCheckReqPacket.session = PAGameDataManager.instance.GetCurrentAccount().Session;
                m_LoginCheckReqPacket.expire_at = PAGameDataManager.instance.GetCurrentAccount().ExpireAt;
                m_LoginCheckReqPacket.client_version = PAPersistent.Instance.ClientVersion;
                LMNetworkManager.instance.SendPacket(LMPacket.Factory((int)PAProtocols.ARCACLIENT_LOGIN_CHECK_REQ, m_LoginCheckReqPacket));
            }
            else
            {
                Debug.Log("Check with Token");
                LMNetworkManager.instance.SendPacket(LMPacket.Factory((int)PAProtocols.ARCACLIENT_LOGIN_TOKEN_REQ, m_LoginTokenReqPacket));
            }
            
            // Cleared after sending so a repeated ready notice does not send the check again.
            m_RequestStep = eRequestStep.None;
        }

        /// <summary>
        /// 마스터 서버 로그인 체크 결과를 받는다.
        /// </summary>
        /// <param name="packet"></param>
        private void RecvLoginCheckAck(LMPacket packet)
        {
            // A version mismatch returns without calling processLoginResult, so the check callback
            // stays pending.
            m_LoginCheckAckPacket = packet.Data as dranotra.ARCACLIENT_LOGIN_CHECK_ACK_PACKET;
            // 서버의 버전을 체크한다. 버전이 틀리면 중단한다.
            if (m_LoginCheckAckPacket.arca_protocol_versionSpecified)
            {
                if (PAGlobalUI.Instance.IsDifferentServerVersion(m_LoginCheckAckPacket.arca_protocol_version))
                {
                    return;
                }
            }

            // Only the check request's id is compared, so this reply must follow
            // SendLoginCheckPacket's session branch.
            if (m_LoginCheckReqPacket.transaction_id != m_LoginCheckAckPacket.transaction_id)
            {
                PANetwork.Instance.NetworkError("transaction_id error");
                return;
            }

            if (m_LoginCheckAckPacket.result == dranotra.ARCACLIENT_LOGIN_CHECK_ACK_PACKET.eResult.RP_OK)
            {
                Debug.Log(PartitionEditor.OpenAspect(40954) + m_LoginCheckAckPacket.account_info.user_id.ToString());
                // On success the account information from the reply is stored through
                // PAGameDataManager.
                PAGameDataManager.instance.RecvLoginCheckAck(m_LoginCheckAckPacket);
            }
            else
            {
                // 서버에서 고유 번호로 확인할 수 없는 경우.
                // SSO로 가입한 다른 QQ Id로 가입되어 있는 경우 재 로그인이 가능하도록 한다.
                if ((int)m_LoginCheckAckPacket.result == 3100)
                {
                    Debug.Log(PartitionEditor.OpenAspect(41096));
                    // Returns without calling processLoginResult, so the callback waits for the
                    // refresh reply; the same holds for the two codes below.
                    SendLoginRefreshPacket();
                    return;
                }

                // 서버에서 고유 번호가 일치하지 않는 경우.
                // SSO로 가입한 다른 QQ Id로 가입되어 있는 경우 재 로그인이 가능하도록 한다.
                if ((int)m_LoginCheckAckPacket.result == 3325)
                {
                    Debug.Log(PartitionEditor.OpenAspect(41234));
                    SendLoginRefreshPacket();
                    return;
                }

                // token이 만료된 경우 로그인을 다시 하도록 한다.
                if ((int)m_LoginCheckAckPacket.result == 3102)
                {
                    Debug.Log(PartitionEditor.OpenAspect(41382));
                    SendLoginRefreshPacket();
                    return;
                }
                Debug.Log(PartitionEditor.OpenAspect(41524) + m_LoginCheckAckPacket.result.ToString());
                if (m_LoginCheckAckPacket.error_noSpecified)
                {
                    Debug.Log("ARCACLIENT_LOGIN_CHECK_ACK error no : " + m_LoginCheckAckPacket.error_no.ToString());
                }
                if (m_LoginCheckAckPacket.error_textSpecified)
                {
                    Debug.Log("ARCACLIENT_LOGIN_CHECK_ACK error text : " + m_LoginCheckAckPacket.error_text.ToString());
                }
            }

            // Success and every other failure code go straight to processLoginResult.
            processLoginResult((int)m_LoginCheckAckPacket.result, m_LoginCheckAckPacket.error_no);
        }

        /// <summary>
        /// 마스터 서버 로그인 결과에 대하여 처리한다.
        /// </summary>
        /// <param name="resultCode"></param>
        /// <param name="strErrorNo"></param>
        public void processLoginResult(int resultCode, string strErrorNo)
        {
            // Clears the single-use packets so a later attempt starts with fresh ones.
            m_LoginReqPacket = null;
            m_LoginTokenReqPacket = null;
            m_LoginAckPacket = null;
            m_LoginRefreshReqPacket = null;
            m_LoginRefreshAckPacket = null;

            // In the queue flow the indicator is left to whoever manages the queue.
            if ( !m_IsLoginQueue)
            {
                PAGlobalUI.Instance.HideNetworkIndicator();
            }

            // Only code 0 counts as logged in; for example, the -1 from RequestQQToken leaves the
            // flag false.
            m_IsLoggedIn = (resultCode == 0);
            if (m_OnLoginCheckResult != null)
            {
                // The callback is taken and cleared before it is called, as in OnLoginResult, so
                // it runs at most once per request.
                OnLoginCheckDelegate callback = m_OnLoginCheckResult;
                m_OnLoginCheckResult = null;
                callback(resultCode, strErrorNo);
            }
        }

        private void SendLoginRefreshPacket()
        {
            m_LoginRefreshReqPacket = new dranotra.ARCACLIENT_LOGIN_REFRESH_REQ_PACKET();
            m_LoginRefreshReqPacket.transaction_id = PANetwork.Instance.MakeClientTransactionID();
            // The refresh sends the current account's stored session, secret and expiry.
            m_LoginRefreshReqPacket.old_session = PAGameDataManager.instance.GetCurrentAccount().Session;
            m_LoginRefreshReqPacket.old_session_secret = PAGameDataManager.instance.GetCurrentAccount().SessionSecret;
            m_LoginRefreshReqPacket.expire_at = PAGameDataManager.instance.GetCurrentAccount().ExpireAt;
            m_LoginRefreshReqPacket.client_version = PAPersistent.Instance.ClientVersion;
            LMNetworkManager.instance.SendPacket(LMPacket.Factory((int)PAProtocols.ARCACLIENT_LOGIN_REFRESH_REQ, m_LoginRefreshReqPacket));
        }

        void RecvLoginRefreshAck(LMPacket packet)
        {
            // A version mismatch returns early and the check callback stays pending.
            m_LoginRefreshAckPacket = packet.Data as dranotra.ARCACLIENT_LOGIN_REFRESH_ACK_PACKET;

            // 서버의 버전을 체크한다. 버전이 틀리면 중단한다.
            if (m_LoginRefreshAckPacket.arca_protocol_versionSpecified)
            {
                if (PAGlobalUI.Instance.IsDifferentServerVersion(m_LoginRefreshAckPacket.arca_protocol_version))
                {
                    return;
                }
            }


            // The reply is matched against the refresh request sent from RecvLoginCheckAck.
            if (m_LoginRefreshReqPacket.transaction_id != m_LoginRefreshAckPacket.transaction_id)
            {
                PANetwork.Instance.NetworkError("transaction_id error");
                return;
            }

            if (m_LoginRefreshAckPacket.result == dranotra.ARCACLIENT_LOGIN_REFRESH_ACK_PACKET.eResult.RP_OK)
            {
                // On success the refreshed account data is stored, then StoreHelper saves it.
                PAGameDataManager.instance.RecvLoginRefreshAck(m_LoginRefreshAckPacket);
                StoreHelper.Instance.Save();
            }
            else
            {
                Debug.Log("ARCACLIENT_LOGIN_REFRESH_ACK result Fail : " + m_LoginRefreshAckPacket.result.ToString());
                if (m_LoginRefreshAckPacket.error_noSpecified)
                {
                    Debug.Log("ARCACLIENT_LOGIN_REFRESH_ACK error no : " + m_LoginRefreshAckPacket.error_no.ToString());
                }
                if (m_LoginRefreshAckPacket.error_textSpecified)
                {
                    Debug.Log("ARCACLIENT_LOGIN_REFRESH_ACK error text : " + m_LoginRefreshAckPacket.error_text.ToString());
                }
            }
            // Both outcomes end in processLoginResult, so the original check callback gets the
            // refresh result code.
            processLoginResult((int)m_LoginRefreshAckPacket.result, m_LoginRefreshAckPacket.error_no);
        }
    }
}
