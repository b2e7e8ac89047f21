/*
 * Holds Korean user-interface text as string constants: action and menu labels, server connection
 * and login status messages, file-type names, work progress notices and the stepwise progress
 * messages of an Excel export. As consts, the strings are compiled into each place that uses them.
 */
namespace ElmeLix.Common
{
    /// <summary>
    ///     리소스 스트링 넘버중 일부는 첨부된 텍스파일 ID번호와 동일하도록 유지해야 함.
    ///     예) 계정관리.txt => 400 => 계정관리 팩토리 리소스 넘버가 400 이어야 함.
    /// </summary>
    class ResStrTxt
    {
        public const string Proj = "프로젝트";
        public const string Work = "작업";

        public const string List = "목록";
        public const string View = "조회";

        public const string Exit = "종료";
        public const string Add = "추가";
        public const string Insert = "삽입";
        public const string Edit = "수정";
        public const string Del = "삭제";

        public const string Save = "저장";
        public const string Print = "출력";
        public const string Excel = "엑셀";

        public const string Online = "온라인 상태";
        public const string Offline = "오프라인 상태";


        public const string Connecting = "서버에 연결중 입니다...";
        public const string Connected = "서버와 연결 되었습니다.";
        public const string Disconnected = "서버와의 연결이 끊겼습니다.";
        public const string LoginOK = "로그인 인증 성공";
        public const string LoginFail = "로그인 인증 실패";
        public const string FriendOffline = "님은 오프라인 상태입니다.";
        public const string FileTransComplete = "파일 송신 완료";

        public const string Coin = "코인";
        public const string File = "파일";

        public const string ImgFile = "이미지파일";
        public const string TempProj = "임시프로젝트";

        public const string AllFile = "모든파일";
        public const string JpegFile = "JPEG파일";

        /// <summary>
        /// Field labels for the member login form: server address, communication port, file port,
        /// member ID and password.
        /// </summary>
        public const string userlogin = "회원로그인";
        public const string serverip = "접속아이피";
        public const string port = "통신포트";
        public const string fileport = "파일포트";
        public const string uesrid = "회원아이디";
        public const string userpwd = "패스워드";

        public const string Working = "작업중..";
        public const string WorkComplete = "작업완료.";
        public const string ExportCompleted = "내보내기 작업 완료.";
        public const string MergeCompleted = "합치기 작업 완료.";

        /// <summary>
        /// FullSurvey and NotFullSurvey are the two labels of a single complete-or-not state.
        /// </summary>
        public const string FullSurvey = "완주";
        public const string NotFullSurvey = "미완주";
                
        public const string SelectMultiImgFile = "이미지파일을 선택하세요.(다중파일 선택 가능)";
        /// <summary>
        /// The suffixes 0 to 2 follow the export's stages: initializing, gathering data values,
        /// then writing the sheet.
        /// </summary>
        public const string PrgMsgExcel0 = "초기화중..";
        public const string PrgMsgExcel1 = "데이터값 수집중..";
        public const string PrgMsgExcel2 = "엑셀시트 작성중..";
    }
}
