/*
 * Holds help page addresses as string constants: a main help location plus one page per topic, all
 * under the same base address. Each is a complete literal rather than being built from Main, so
 * moving the help site means editing every constant.
 */
namespace ElmeLix.Common
{
    class Helper
    {
        public const string Main = "http://www.survey-portal.example/help";
        public const string Biz = "http://www.survey-portal.example/help/Biz.html";
        public const string Rpt = "http://www.survey-portal.example/help/Rpt.html";
        public const string Defect = "http://www.survey-portal.example/help/Defect.html";
       
        public const string RptDetails = "http://www.survey-portal.example/help/RptDetail.html";
        public const string ManageRptNet = "http://www.survey-portal.example/help/ManageRptNet.html";
        public const string ManageRptPC = "http://www.survey-portal.example/help/ManageRptPC.html";
        public const string PrintComm = "http://www.survey-portal.example/help/PrintComm.html";
        public const string PrintSum = "http://www.survey-portal.example/help/PrintSum.html";
        public const string PrintSumExcel = "http://www.survey-portal.example/help/PrintSumExcel.html";
        public const string XMLCode = "http://www.survey-portal.example/help/XMLCode.html";
    }
}
