/*
 * Static helpers for a Windows Forms app: a delay that keeps pumping messages, lookups over MDI
 * children and open forms, folder creation, splitting of file names and paths, character tests,
 * opening a link, timestamp strings and small HTML text helpers. The methods share no state, and
 * the private constructor keeps the class from being created.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Printing;
using System.Text;

namespace ElmeLix.Apps
{
	public class Utility
	{
		private Utility(){}

        public static DateTime Delay(int MS)
        {
            DateTime ThisMoment = DateTime.Now;
            TimeSpan afterWards = new TimeSpan(0, 0, 0, 0, MS);
            DateTime EndMoment = ThisMoment.Add(afterWards);

            // Loops until the clock passes the end time, calling DoEvents each pass so the UI
            // keeps handling messages; the test uses >=, so an MS of zero still runs once.
            while (EndMoment >= ThisMoment)
            {
                System.Windows.Forms.Application.DoEvents();
                ThisMoment = DateTime.Now;
            }

            return DateTime.Now;
        }

		//判断是否已经存在该子窗体
		public static bool HasMdiChild(Form parent,string strCtrlName)
		{
			// Matches the short type name without namespace; the first match is brought to the
			// front and true returned.
			for( int i = 0; i < parent.MdiChildren.Length ; i ++ ){
				if( parent.MdiChildren[i].GetType().Name == strCtrlName ){
					parent.MdiChildren[i].BringToFront();
					return true;
				}
			}
			return false;
		}

		public static bool HasMdiChild(Form parent,Type type)
		{
			for(int i = 0; i < parent.MdiChildren.Length; i ++ ){
				// Needs the exact runtime type, so a form derived from type does not count.
				if( parent.MdiChildren[i].GetType().Equals(type)){
					parent.MdiChildren[i].BringToFront();
					return true;
				}
			}
			return false;
		}

		public static Form FindMdiChild(Form parent, string strCtrlName)
		{
			for( int i = 0; i < parent.MdiChildren.Length ; i ++ ){
				if( parent.MdiChildren[i].GetType().Name == strCtrlName ){
					return parent.MdiChildren[i];
				}
			}
			return null;
		}

		public static void CloseAllMdiChild(Form parent)
		{
			// The first exception from closing stops the loop and is shown in a message box, not
			// thrown.
			try{
				foreach (Form form in parent.MdiChildren ) 
				{
					if( form != parent ){
						form.Close();
						form.Dispose();
					}
				}
			}
			catch( Exception ex ){
				MessageBox.Show( ex.Message );
			}

		}

		public static bool IsFormExist(Type type)
		{
			foreach( Form form in Application.OpenForms )
			{
				if ( form.GetType().Equals(type))
				{
					return true;
				}
			}
			
			return false;
		}


		public static void IsDirExistNotCreate(string dirPath)
		{
			try{
                DirectoryInfo dirTemp = new DirectoryInfo(dirPath);
                // Creates the folder and any missing parents when it is absent; errors reach the
                // caller.
                if (!dirTemp.Exists) dirTemp.Create();
			}
			catch( Exception ){
				throw;
			}
		}

		public static string GetFileExtFromFileName(string strFileName)
		{
			// Text after the last dot, so "a.b.txt" gives "txt"; with no dot the index is -1 and
			// the whole name comes back.
			int i = strFileName.LastIndexOf(".");
			return strFileName.Substring(i+1);
		}

		public static string GetPureNameFromFileName(string strFileName)
		{
			// Text before the last dot, so "a.b.txt" gives "a.b"; a name with no dot makes
			// Substring throw.
			int i = strFileName.LastIndexOf(".");
			return strFileName.Substring(0,i);
		}

		public static string GetFolderFromPath(string strPath)
		{
			// Backslashes and slashes count as separators. "C:\a\b.txt" gives "C:\a".
			int i = strPath.LastIndexOfAny(new char[] { '\\', '/' });
			return strPath.Substring(0,i);
		}

		public static string GetFileNameFromPath(string strPath)
		{
			// "C:\a\b.txt" gives "b.txt". A string with no backslash or slash comes back whole.
			int i = strPath.LastIndexOfAny(new char[] { '\\', '/' });
			return strPath.Substring(i+1);
		}

        //从抓包文件名最后一个"_"之后的六位数字中获得时间
        public static string GetTimeFromCapFile(string strPath)
        {
            // "cap_143005.pcap" loses its extension, keeps "143005" after the last underscore and
            // becomes "14:30:05"; a piece that is not six characters long gives null.
            string strName = GetPureNameFromFileName(strPath);
            int i = strName.LastIndexOf("_");
            strName = strName.Substring(i+1);
            if (strName.Length != 6) return null;
            StringBuilder strBreak = new StringBuilder();
            strBreak.Append( strName.Substring(0, 2) );
            strBreak.Append( ":" );
            strBreak.Append( strName.Substring(2, 2) );
            strBreak.Append( ":" );
            strBreak.Append(strName.Substring(4, 2));
            return strBreak.ToString();
        }

        //检查是否包含字母或者数字

        public static bool IsEnglish(string strText)
        {
            // True when any single letter occurs anywhere, not only when the whole text is
            // letters; the two tests below work the same way for digits and for letters or digits.
            System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex("[a-zA-Z]");
            return r.IsMatch(strText);
        }
        public static bool IsNumeric(string strText)
        {
            System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex("[0-9]");
            return r.IsMatch(strText);
        }
        public static bool IsEngNum(string strText)
        {
            System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex("[a-zA-Z0-9]");
            return r.IsMatch(strText);
        }

        public static void NavigateURL(string strURL)
        {
            // Starts Internet Explorer with the URL as its only argument.
            System.Diagnostics.ProcessStartInfo proc = new System.Diagnostics.ProcessStartInfo("IExplore.exe");
            proc.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
            proc.Arguments = strURL;
            System.Diagnostics.Process.Start(proc);
        }
        public static string GetDateTimeNowString()
        {
            // Ten digits from the local clock: two-digit year, month, day, 24-hour hour and
            // minute; the next three give yyyyMMdd, yyMMdd and HHmmss.
            return string.Format("{0:yyMMddHHmm}", DateTime.Now);
        }
        public static string GetDateNowStringLY()
        {
            return string.Format("{0:yyyyMMdd}", DateTime.Now);
        }
        public static string GetDateNowStringSY()
        {
            return string.Format("{0:yyMMdd}", DateTime.Now);
        }
        public static string GetTimeNowString()
        {
            return string.Format("{0:HHmmss}", DateTime.Now);
        }

        public static string DateFormat(object d)
        {
            // Uses a twelve-hour clock with no AM or PM marker; a string argument is written as it
            // is.
            return string.Format("{0:MM-dd hh:mm}", d);
        }

        public static string TrimLeft(object o, int cnt)
        {
            // Longer text keeps its first cnt characters plus "...", and text of cnt characters or
            // fewer is returned unchanged; the object must be a string.
            string strTemp = (string)o;
            if (strTemp.Length > cnt)
            {
                strTemp = strTemp.Substring(0, cnt) + "...";
            }
            return strTemp;
        }

        public static string ReplySpace(int step)
        {
            // Writes step + 1 pairs of HTML spaces. For example, step 2 gives six "&nbsp;" plus
            // the reply image, and step 0 gives two with no image.
            string stepStr = string.Empty;
            for (int i = 0; i <= step; i++)
            {
                stepStr += "&nbsp;&nbsp;";
            }
            if (step != 0)
            {
                stepStr += "<img src='images/re.gif'>";
            }
            return stepStr;
        }


	}
}
