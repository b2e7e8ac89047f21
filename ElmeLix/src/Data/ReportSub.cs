/*
 * Holds one report-sub row: a report number, a pipe number and ten string columns, item0 to item9,
 * all set once by the constructor in argument order. The fields are public and mutable, and
 * nothing here checks or parses them, so null or empty values pass through unchanged.
 */
namespace ElmeLix.Data
{
    /// <summary>
    /// 보고서 서브 목록
    /// </summary>
    public class ReportSub
    {
        public string szReportNo = null;
        public string szPipeNo = null;
        public string item0 = null;
        public string item1 = null;
        public string item2 = null;
        public string item3 = null;
        public string item4 = null;
        public string item5 = null;
        public string item6 = null;
        public string item7 = null;
        public string item8 = null;
        public string item9 = null;
        
        /// <summary>
        /// The item parameters are positional: _item0 goes to item0 and so on. Callers must pass
        /// values in column order.
        /// </summary>
        public ReportSub(string _szReportNo, string _szPipeNo, string _item0, string _item1
            , string _item2, string _item3, string _item4, string _item5, string _item6
            , string _item7, string _item8, string _item9)
        {
            this.szReportNo = _szReportNo;
            this.szPipeNo = _szPipeNo;
            this.item0 = _item0;
            this.item1 = _item1;
            this.item2 = _item2;
            this.item3 = _item3;
            this.item4 = _item4;
            this.item5 = _item5;
            this.item6 = _item6;
            this.item7 = _item7;
            this.item8 = _item8;
            this.item9 = _item9;
        }
    }
}
