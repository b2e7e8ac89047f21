namespace ElmeLix.Net
{
    public class NetConst
    {
        public NetConst()
        {
        }

        /// <summary>
        /// Backed by byte, so every value must fit 0 to 255. Casting any byte yields a MsgType even
        /// when no member matches.
        /// </summary>
        public enum MsgType : byte
        {
            /// <summary>
            /// Each member is numbered explicitly, so reordering members leaves their values
            /// unchanged.
            /// </summary>
            ReqLogin = 0,
            ReqLoginOut = 1,
            ReqUpdate = 2,
            ReqUsers = 3, // 클라이언트 리스트
            ReqAddFriend = 4, // 친구결속 요청
            ReqMsgAll = 5, // 전체 메시지 전송 요청
            ReqSendProj = 6, // 프로젝트 전송 요청
            ResSendProjFail = 7, // 프로젝트 전송 요청 실패
            ReqSendFile = 8, // 파일전송 요청
            ResSendFileFail = 9, // 파일전송 요청 실패

            ResLoginOK = 10, // 로그인 인증 완료
            ResLoginFail = 11, // 로그인 인증 실패
            ResUsers = 12, // 접속중인 클라이언트 정보
            ResAddFriend = 13, // 상대방 친구결속 요청
            ResAddFriendOK = 14, // 상대방 친구결속 요청 승인
            ResAddFriendFail = 15, // 상대방 친구결속 요청 실패
            ResFriendConn = 16, // 친구결속한 상대방 접속상태
            ResFriendDisconn = 17, // 친구결속한 상대방 접속끊어짐
            ResMsgAll = 18, // 다른 클라이언트의 메세지를 받음
            ResRecvProj = 19, // 다른 클라이언트의 프로젝트 정보를 받음
            ResRecvProjFail = 20, // 다른 클라이언트의 프로젝트 정보를 받던 중 실패
            ResRecvFile = 21, // 다른 클라이언트의 파일정보를 받음
            ResRecvFileFail = 22, // 다른 클라이언트의 파일정보를 받던 중 실패

            ResErrDB = 23, // 디비 오류
            ResErrSend = 24, // 전송 오류
            ResErrRecv = 25, // 수신 오류

            /// <summary>
            /// Values 26 to 99 are unused; this group starts at 100.
            /// </summary>
            ReqUpdateInfo = 100, // 갱신 요청 정보
            ReqUpdateFile = 101, // 갱신 파일 요청
            ResUpdateInfo = 102, // 갱신 정보를 보내옴
            ReqCheckConn = 103, // 인증 시간
            ResCheckConn = 104, // 인증 성공
        }
    }
}
