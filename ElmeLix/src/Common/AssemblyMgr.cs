using System;
using System.Reflection;

namespace ElmeLix.Common
{
	/// <summary>
	/// Assembly 속성정보 관리
	/// </summary>
	class AssemblyMgr
	{
		public string AssemblyTitle
		{
			get
			{
				// Only the first returned attribute is read.
				object[] attribs = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
				if(attribs.Length > 0)
				{
					AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attribs[0];
					// A title that is present but empty falls through to the same empty-string
					// result as a missing one.
					if(!titleAttribute.Title.Equals(string.Empty))
					{
						return titleAttribute.Title;
					}
				}
				return string.Empty;
			}
		}

		public string AssemblyVersion
		{
			get
			{
				return Assembly.GetExecutingAssembly().GetName().Version.ToString();
			}
		}

		public string AssemblyDescription
		{
			get
			{
				object[] attribs = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
				if(attribs.Length == 0)
				{
					return string.Empty;
				}
				return ((AssemblyDescriptionAttribute)attribs[0]).Description;
			}
		}

		public string AssemblyProduct
		{
			get
			{
				object[] attribs = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
				if(attribs.Length == 0)
				{
					return string.Empty;
				}
				return ((AssemblyProductAttribute)attribs[0]).Product;
			}
		}

		public string AssemblyCopyright
		{
			get
			{
				object[] attribs = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
				if(attribs.Length == 0)
				{
					return string.Empty;
				}
				return ((AssemblyCopyrightAttribute) attribs[0]).Copyright;
			}
		}

		public string AssemblyCompany
		{
			get
			{
				object[] attribs = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
				if(attribs.Length == 0)
				{
					return string.Empty;
				}
				return ((AssemblyCompanyAttribute)attribs[0]).Company;
			}
		}
	}
}
