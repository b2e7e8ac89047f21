/*
 * Event data for NetClient's connection events, pairing an error text with a message meant for
 * display. NetClient fills Error with an exception message or an empty string, and Message with a
 * status text.
 */
using System;

namespace ElmeLix.Net
{
    public class NetEventArgs : EventArgs
    {
        private string m_sError = string.Empty;
        private string m_sMessage = string.Empty;

        public NetEventArgs(string error, string message)
        {
            this.m_sError = error;
            this.m_sMessage = message;
        }

        /// <summary>
        /// 이벤트는 넘어온 데이터
        /// </summary>
        public string Message
        {
            get
            {
                return m_sMessage;
            }
            set
            {
                m_sMessage = value;
            }
        }

        /// <summary>
        /// 이벤트 에러메시지는 여기에
        /// </summary>
        public string Error
        {
            get
            {
                // A non-empty error is returned as is and an empty one as string.Empty, so the
                // stored value comes back unchanged.
                return ((!m_sError.Equals(string.Empty)) ? m_sError : string.Empty);
            }
            set
            {
                m_sError = value;
            }
        }
    }
}
