/*
 * Holds one report's values as 24 public strings, filled by position through the constructor.
 * ReportOutList.Load builds each instance from a report element's child nodes, so the
 * constructor's parameter order must match the child order in that XML, from report number first
 * to depth last. FolderPath is a separate field that the constructor leaves unset.
 */
using System.Windows.Forms;

namespace ElmeLix.Data
{
    public class ReportOut
    {
        public string m_sFolderPath;

        /// <summary>
        /// szReportNo is the key that ReportOutList.Get matches exactly, with case significant.
        /// </summary>
        public string szReportNo;
        public string szPipeNo;
        public string szSurveyor;
        public string szManhole;
        public string szManhole2;
        public string szPipeType;
        public string szDiameter;
        public string szDrainMethod;
        public string szRunDirection;
        public string szEduComplete;
        public string szLatitude;
        public string szLongitude;
        public string szSido;
        public string szGugun;
        public string szDong;
        public string szArea;
        public string szArea2;
        public string szArea3;
        public string szLayYear;
        public string szFileName;
        public string szAddr;
        public string szStartTime;
        public string szStopTime;
        /// <summary>
        /// szDepth is the only value Load treats as optional: when a report element has just 23
        /// children, it arrives as an empty string.
        /// </summary>
        public string szDepth;


        /// <summary>
        /// Not set by the constructor, so it is null until assigned.
        /// </summary>
        public string FolderPath
        {
            get { return m_sFolderPath; }
            set { m_sFolderPath = value; }
        }

        /// <summary>
        /// Values are stored as given with no parsing, so coordinates, diameter, depth and times
        /// remain text, and null arguments stay null.
        /// </summary>
        public ReportOut(string _szReportNo,
                        string _szPipeNo,
                        string _szSurveyor,
                        string _szManhole,
                        string _szManhole2,
                        string _szPipeType,
                        string _szDiameter,
                        string _szDrainMethod,
                        string _szRunDirection,
                        string _szEduComplete,
                        string _szLatitude,
                        string _szLongitude,
                        string _szSido,
                        string _szGugun,
                        string _szDong,
                        string _szArea,
                        string _szArea2,
                        string _szArea3,
                        string _szLayYear,
                        string _szFileName,
                        string _szAddr,
                        string _szStartTime,
                        string _szStopTime,
                        string _szDepth)
        {
            szReportNo = _szReportNo;
            szPipeNo = _szPipeNo;
            szSurveyor = _szSurveyor;
            szManhole = _szManhole;
            szManhole2 = _szManhole2;
            szPipeType = _szPipeType;
            szDiameter = _szDiameter;
            szDrainMethod = _szDrainMethod;
            szRunDirection = _szRunDirection;
            szEduComplete = _szEduComplete;
            szLatitude = _szLatitude;
            szLongitude = _szLongitude;
            szSido = _szSido;
            szGugun = _szGugun;
            szDong = _szDong;
            szArea = _szArea;
            szArea2 = _szArea2;
            szArea3 = _szArea3;
            szLayYear = _szLayYear;
            szFileName = _szFileName;
            szAddr = _szAddr;
            szStartTime = _szStartTime;
            szStopTime = _szStopTime;
            szDepth = _szDepth;
        }
    }
}
