using dranotra;
using UnityEngine;

namespace f
{
    /// <summary>
    /// 서버 로그 아웃에 대한 로직을 처리한다.
    /// </summary>
    public class PANetwork_Logout : PANetworkSub
    {
        #region #public Delegates
        public delegate void OnLogoutDelegate();
        #endregion  // #public Delegates

        #region #private Members
        private dranotra.ARCACLIENT_LOGOUT_REQ_PACKET m_LogoutReqPacket;
        private dranotra.ARCACLIENT_LOGOUT_ACK_PACKET m_LogoutAckPacket;

        // 로그아웃 완료 콜백
        OnLogoutDelegate m_OnLogout = null;
        #endregion  // #private Members

        /// <summary>
        /// 생성자.
        /// </summary>
        public PANetwork_Logout() : base()
        {
        }

        /// <summary>
        /// 서버로부터 받은 패킷을 처리한다.
        /// </summary>
        /// <param name="packet"></param>
        public override void ProcessPackets( LMPacket packet)
        {
            switch ((PAProtocols)packet.Command)
            {
                case PAProtocols.ARCACLIENT_LOGOUT_ACK:
                    RecvLogoutAck(packet);
                    break;
            }
        }

        /// <summary>
        /// 서버와의 연결이 끊어짐을 처리한다.
        /// </summary>
        public override void Disconnected()
        {
        }

        /// <summary>
        /// 로그아웃을 요청한다.
        /// </summary>
        /// <param name="strSession">로그아웃할 계정의 유니크 세션</param>
        /// <param name="cbSuccess">요청 성공시 호출할 콜백, 요청 성공 여부는 서버의 응답으로 처리한다.</param>
        public void DoRequestLogout(string strSession, OnLogoutDelegate cbSuccess)
        {
            m_OnLogout = cbSuccess;
            m_LogoutReqPacket = new dranotra.ARCACLIENT_LOGOUT_REQ_PACKET();
            m_LogoutReqPacket.transaction_id = PANetwork.Instance.MakeClientTransactionID();
            m_LogoutReqPacket.session = strSession;
            PANetwork.Instance.SendPacket(LMPacket.Factory((int)PAProtocols.ARCACLIENT_LOGOUT_REQ, m_LogoutReqPacket));
        }

        /// <summary>
        /// 로그아웃 결과를 받는다.
        /// </summary>
        /// <param name="packet"></param>
        private void RecvLogoutAck(LMPacket packet)
        {
            PAGlobalUI.Instance.HideNetworkIndicator();
            m_LogoutAckPacket = packet.Data as dranotra.ARCACLIENT_LOGOUT_ACK_PACKET;

            Debug.Log("ARCACLIENT_LOGOUT_ACK result : " + m_LogoutAckPacket.result.ToString());
            if (m_LogoutAckPacket.result != dranotra.ARCACLIENT_LOGOUT_ACK_PACKET.eResult.RP_OK)
            {
                Debug.Log("ARCACLIENT_LOGOUT_ACK error no : " + m_LogoutAckPacket.error_no);
                Debug.Log("ARCACLIENT_LOGOUT_ACK error text : " + m_LogoutAckPacket.error_text);
            }

            if (m_OnLogout != null)
            {
                m_OnLogout.Invoke();
            }
        }
    }
}
