/*
 * Holds application-wide settings as static members: folder paths built from the running
 * executable's location, user level ranks, server and database connection values, feature
 * switches, print margins and image sizes. The readonly paths are computed once when the type is
 * first used. The writable statics, such as the server addresses, Provider, DataSource and
 * AdminPwd, are shared mutable state that any code can overwrite at run time. The class cannot be
 * instantiated and is used only through its members.
 */
namespace ElmeLix.Common
{
    /// <summary>
    /// A class that model universal constants used in this application
    /// </summary>
    public sealed class Constant
    {
        #region Variable

        public const bool IsPackage = true;

        public static bool Is64BitOS = false;

        /// <summary>
        /// Pipe Netsis 현재 지역 언어
        /// </summary>
        public static int LocalLang = 0;

        /// <summary>
        /// Read once from the WinForms Application object when the type initializes; the folder
        /// paths below are derived from AppPath.
        /// </summary>
        public static readonly string CompanyName = System.Windows.Forms.Application.CompanyName;
        public static readonly string AppName = System.Windows.Forms.Application.ProductName;
        public static readonly string AppPath = System.Windows.Forms.Application.StartupPath;
        /// <summary>
        /// The product name with the .exe extension.
        /// </summary>
        public static readonly string AppFile = string.Format("{0}.exe", System.Windows.Forms.Application.ProductName);
        /// <summary>
        /// StartupPath has no trailing separator, so one is inserted: a startup folder of D:\Tools
        /// gives D:\Tools\Log. DBFolder, XMLFolder and OutputFolder follow the same pattern.
        /// </summary>
        public static readonly string LogFolder = string.Format("{0}\\Log", AppPath);
        public static string AppVersion = "2017-02-01";
        public static readonly string DBFolder = string.Format("{0}\\DB", AppPath);
        public static readonly string XMLFolder = string.Format("{0}\\XML", AppPath);
        public static readonly string OutputFolder = string.Format("{0}\\Output", AppPath);
        /// <summary>
        /// Starts equal to LogFolder but is writable, so it can be pointed elsewhere while
        /// LogFolder keeps the startup value.
        /// </summary>
        public static string LogPath = string.Format("{0}\\Log", AppPath);

        private const string sDrainMapFolder = "C:\\Program Files\\DrainMap\\";
        /// <summary>
        /// Folder and full path are two independent literals, so changing one does not update the
        /// other and both must be edited together.
        /// </summary>
        private const string sDrainMapPath = "C:\\Program Files\\DrainMap\\DrainMap.exe";

        //data connection
        public static string sProvider = "";
        /// <summary>
        /// Unlike sProvider, which starts as an empty string and is public, this field starts as
        /// null and is reachable only through DataSource, so reading DataSource before it is set
        /// yields null.
        /// </summary>
        private static string sDataSource;

        //레벨 지정
        public readonly static int LevelUser = 1;
        public readonly static int LevelUserS = 3;
        public readonly static int LevelAdmin = 5;
        public readonly static int LevelAdminS = 10;
        /// <summary>
        /// BaseUserLevel 0 sits below the lowest rank above, LevelUser at 1; BaseUserCoin is a
        /// separate starting value, also 0.
        /// </summary>
        public readonly static int BaseUserLevel = 0;
        public readonly static int BaseUserCoin = 0;

        //자동로그인
        public const bool IsAutoLogin = false;
        public const string AutoLoginID = "sampleuser";
        public const string AutoLoginPwd = "<AUTO_LOGIN_PASSWORD>";

        //연계서버
        public static string ServerIP = "203.0.113.10";
        /// <summary>
        /// Both addresses are writable statics and can be replaced at run time, while the ports are
        /// consts; DBServerPort is a string and the other ports are ints.
        /// </summary>
        public static string DBServerIP = "203.0.113.10";
        public const int ServerPort = 2010;
        public const string DBServerPort = "3306";
        public const int FilePort = 2011;

        public const int TimeOutConn = 5000;
        public const int TimeOutCheck = 1000;
        public const string ServerURL = "http://www.survey-portal.example/";
        public const string ServerIPInfoURL = "http://www.vendor-files.example/ralvaria/serverip.dat";

        //데이터서버
        public const string AdminDB = "Sicasmaster";
        public const string AdminID = "root";
        /// <summary>
        /// Not built into the program: FrmMain.LoadCfgCommon reads it from the AdminPwd key of the
        /// Network config.
        /// </summary>
        public static string AdminPwd = "";

        //공지사항
        public const string NoticeURL = "http://www.survey-portal.example/popup/popup.html";
        public const bool ShowNotice = true;//공지사항 보여주기 여부

        // Optimize Factors : 코인 감소 요인
        private static bool bShowBiz = true;
        private static bool bShowGroup = false;
        private static bool bAutoUpdate = false;
        /// <summary>
        /// These properties only pass values to and from their backing fields, with no checks or
        /// change notification; the defaults are ShowBiz true, ShowGroup false and AutoUpdate
        /// false.
        /// </summary>
        public static bool ShowGroup
        {
            get { return bShowGroup; }
            set { bShowGroup = value; }
        }
        public static bool ShowBiz
        {
            get { return bShowBiz; }
            set { bShowBiz = value; }
        }
        public static bool AutoUpdate
        {
            get { return bAutoUpdate; }
            set { bAutoUpdate = value; }
        }

        /// <summary>
        /// Defaults to 10, and the setter accepts any int, including zero or negatives.
        /// </summary>
        private static int nRefreshCoin = 10;        
        public static int RefreshCoin
        {
            get { return nRefreshCoin; }
            set { nRefreshCoin = value; }
        }

        private static bool bAutoSave = false;
        public static bool AutoSave
        {
            get { return bAutoSave; }
            set { bAutoSave = value; }
        }

        public const float LeftMargin = 15.0F;
        public const float RightMargin = 15.0F;
        public const float TopMargin = 12.7F;
        public const float BottomMargin = 12.7F;

        public static string strParam;
        public static string strParam2;

        public const int CapWidth = 640;
        public const int CapHeight = 360;
        public const int ExcelCapWidth = 220;
        public const int ExcelCapHeight = 150;

        public const float ThumbWidth = 100F;
        public const float ThumbHeight = 68F;
        /// <summary>
        /// ThumbRatio equals ThumbHeight divided by ThumbWidth, 68 / 100 = 0.68, but it is a
        /// separate literal, so changing either dimension means updating it too.
        /// </summary>
        public const float ThumbRatio = 0.68F;

        //디비이미지컬럼타입
        public const string ImageColumnType = "image";

        //다중선택시 구분자
        public const char Delimiter = '#';

        //코인 차감 배율
        public const int CoinDecreMultiplier = 1;

        //로그시간 표시 형식
        public const string DateTimeFormat = "yyyy-MM-dd HH:mm:ss";

        #endregion Variable

        #region Constructors
        /// <summary>
        /// Constructors
        /// </summary>
        private Constant()
        {
        }

        /// <summary>
        /// Property of DrainMapFolder
        /// </summary>
        public static string DrainMapFolder
        {
            get { return sDrainMapFolder; }
        }
        /// <summary>
        /// Property of DrainMapPath
        /// </summary>
        public static string DrainMapPath
        {
            get { return sDrainMapPath; }
        }
        
        /// <summary>
        /// Property of Provider
        /// </summary>
        public static string Provider
        {
            // sProvider is also public, so code may bypass this property and write the field
            // directly; both routes change the same value.
            get { return sProvider; }
            set { sProvider = value; }
        }

        /// <summary>
        /// Property of DataSource
        /// </summary>
        public static string DataSource
        {
            get { return sDataSource; }
            set { sDataSource = value; }
        }

        #endregion Constructors
    }
}
