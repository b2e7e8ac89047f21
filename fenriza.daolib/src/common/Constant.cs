/*
 * Holds process-wide settings as static members: compile-time constants for ids, ports, timeouts
 * and URLs, plus mutable statics such as DataSource, the display and auto flags and the server
 * addresses. Because every member is static and the class cannot be instantiated, every reader in
 * the process sees the last value written.
 */
namespace fenriza.daolib.common
{
	public sealed class Constant
	{
		/// <summary>
		/// The private constructor keeps the class from being instantiated, so all members are
		/// reached through the type.
		/// </summary>
		private Constant() { }

		/// <summary>
		/// 제작 타입
		/// </summary>
		public const bool IsPackage = true;

		public const string AdminID = "root";
		/// <summary>
		/// It is static rather than const, so it can be assigned at run time.
		/// </summary>
		public static string AdminPwd = "";

		/// <summary>
		/// Database 관련 상수 
		/// </summary>
		public const string ImageColumnType = "image";

		/// <summary>
		/// Each property wraps a private static field declared further down, and that field's
		/// initialiser supplies the default; for example, RefreshCoin starts at 60 and ShowBiz at
		/// true.
		/// </summary>
		public static string DataSource { get { return sDataSource; } set { sDataSource = value; } }
		public static bool ShowGroup { get { return bShowGroup; } set { bShowGroup = value; } }
		public static bool ShowBiz { get { return bShowBiz; } set { bShowBiz = value; } }
		public static bool AutoUpdate { get { return bAutoUpdate; } set { bAutoUpdate = value; } }
		public static bool AutoSave { get { return bAutoSave; } set { bAutoSave = value; } }
		public static int RefreshCoin { get { return nRefreshCoin; } set { nRefreshCoin = value; } }

		/// <summary>
		/// OS가 64BIT 이면 true 아니면 false
		/// </summary>
		public static bool Is64BitOS = false;
		/// <summary>
		/// 언어 설정값
		/// </summary>
		public static int LocalLang = 0;
		/// <summary>
		/// 구분자
		/// </summary>
		public const char Delimiter = '#';

		/// <summary>
		/// These are read once, on first use of the class, from the assembly attributes. AppFile
		/// must stay below AppName, because static fields initialise in text order; placed above
		/// it, AppFile would see a null AppName and become just ".exe".
		/// </summary>
		public static readonly string CompanyName = new ElmeLix.Common.AssemblyMgr().AssemblyCompany;
		public static readonly string AppName = new ElmeLix.Common.AssemblyMgr().AssemblyProduct;
		public static readonly string AppFile = AppName + ".exe";
		public static string AppVersion = "2015-04-10";
		private static string sDataSource;

		/// <summary>
		/// Coin 관련 상수
		/// </summary>
		public static readonly int LevelUser = 1;
		/// <summary>
		/// The level values rise from 1 through 3 and 5 to 10, while BaseUserLevel and BaseUserCoin
		/// both start at 0.
		/// </summary>
		public static readonly int LevelUserS = 3;
		public static readonly int LevelAdmin = 5;
		public static readonly int LevelAdminS = 10;
		public static readonly int BaseUserLevel = 0;
		public static readonly int BaseUserCoin = 0;

		public const int CoinDecreMultiplier = 1;

		private static bool bShowBiz = true;
		private static bool bShowGroup = false;
		private static bool bAutoUpdate = false;
		private static int nRefreshCoin = 60;
		private static bool bAutoSave = false;

		private const string sDrainMapFolder = @"C:\Program Files\DrainMap\";
		private const string sDrainMapPath = @"C:\Program Files\DrainMap\DrainMap.exe";

		/// <summary>
		/// service port 관련 상수
		/// </summary>
		public static string ServerIP = "203.0.113.10";
		/// <summary>
		/// These are static rather than const, so the addresses can be replaced at run time;
		/// ReportMgr passes DBServerIP and DBServerPort into the MySQL connection string.
		/// </summary>
		public static string DBServerIP = "203.0.113.10";

		public const int ServerPort = 2010;
		public const string DBServerPort = "3306";
		public const int FilePort = 2011;

		public const int TimeOutConn = 10000;
		public const int TimeOutCheck = 1000;

		public const string ServerURL = "http://www.drainsurvey.example/";

		/// <summary>
		/// Both URLs are built from ServerURL at compile time, so changing ServerURL moves them
		/// too.
		/// </summary>
		public const string ServerIPInfoURL = ServerURL + "ralvaria/serverip.dat";
		public const string NoticeURL = ServerURL + "popup/popup.html";
	}
}
