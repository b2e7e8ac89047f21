/*
 * Reads a report row into a ReportBean, either from MySQL through the shared MySqlUser instance or
 * from an OLE DB source through OleMgr. Both methods map the same columns in the same way: text
 * through ToString, numbers through a float cast that falls back to 0, and 조사일자 cut to ten
 * characters. If several rows match, each row overwrites the bean and the last one is returned; if
 * none match, the result is null.
 */
using System.Collections.Generic;
using System.Web;
using MySql.Data.MySqlClient;
using System.Data.SQLite;

namespace fenriza.daolib.projecta
{
	/// <summary>
	/// ReportMgr에 대한 요약 설명입니다.
	/// </summary>
	public class ReportMgr
	{
		public static ReportBean GetItem(string sDatabase, string sUserID, string sUserPwd, string sCondition)
		{
			// This stays null when the reader yields no rows, so callers must check the result for
			// null.
			ReportBean objReport = null;
            // The database, user and password set on the shared instance here are combined with
            // Constant.DBServerIP and DBServerPort, and the next line then reads 보고서정보 filtered by
            // sCondition.
            core.MySqlUser.Instance.SetDBConnString(common.Constant.DBServerIP, common.Constant.DBServerPort, sDatabase, sUserID, sUserPwd);
            MySqlDataReader objReader = core.MySqlUser.Instance.GetDataReader("보고서정보", "*", sCondition);
			try
			{
				while (objReader.Read())
				{
					// A new bean is created for each row, so only the last matching row survives.
					objReport = new ReportBean();
				
					objReport.사업코드 = objReader["사업코드"].ToString();
					objReport.보고서번호 = objReader["보고서번호"].ToString();
					objReport.관로번호 = objReader["관로번호"].ToString();
					objReport.도엽번호 = objReader["도엽번호"].ToString();
					objReport.조사목적 = objReader["조사목적"].ToString();				
					// DBNull gives an empty string; any other value keeps only the first ten
					// characters of its text form, which for a yyyy-MM-dd style rendering is the
					// date part.
					objReport.조사일자 = objReader["조사일자"] is System.DBNull ? "" : objReader["조사일자"].ToString().Remove(10);
					objReport.조사자 = objReader["조사자"].ToString();
					objReport.시공자 = objReader["시공자"].ToString();
					objReport.처리구역 = objReader["처리구역"].ToString();
					objReport.배수구역 = objReader["배수구역"].ToString();
					objReport.배수분구 = objReader["배수분구"].ToString();
					objReport.배수방식 = objReader["배수방식"].ToString();
					objReport.시군구 = objReader["시군구"].ToString();
					objReport.읍면동리 = objReader["읍면동리"].ToString();
					objReport.지번 = objReader["지번"].ToString();
					objReport.관종 = objReader["관종"].ToString();
					objReport.규격 = objReader["규격"].ToString();
					// The 형태 property is filled from the 구분 column, not from a column with its own
					// name.
					objReport.형태 = objReader["구분"].ToString();
					objReport.배수체계 = objReader["배수체계"].ToString();
					objReport.맨홀번호 = objReader["맨홀번호"].ToString();
					objReport.맨홀종류 = objReader["맨홀종류"].ToString();
					objReport.맨홀재질 = objReader["맨홀재질"].ToString();
					// The cast "as float?" yields a value only when the provider returns a boxed
					// float (Single); DBNull, double, decimal or int all give null, so the field
					// becomes 0.
					objReport.맨홀EL = objReader["맨홀EL"] as float? ?? 0;
					objReport.맨홀크기 = objReader["맨홀크기"] as float? ?? 0;
					objReport.맨홀깊이 = objReader["맨홀깊이"] as float? ?? 0;
					objReport.맨홀인버트 = objReader["맨홀인버트"].ToString();
					objReport.사다리모양 = objReader["사다리모양"].ToString();
					objReport.맨홀번호2 = objReader["맨홀번호2"].ToString();
					objReport.맨홀종류2 = objReader["맨홀종류2"].ToString();
					objReport.맨홀재질2 = objReader["맨홀재질2"].ToString();
					objReport.맨홀EL2 = objReader["맨홀EL2"] as float? ?? 0;
					objReport.맨홀크기2 = objReader["맨홀크기2"] as float? ?? 0;
					objReport.맨홀깊이2 = objReader["맨홀깊이2"] as float? ?? 0;
					objReport.맨홀인버트2 = objReader["맨홀인버트2"].ToString();
					objReport.사다리모양2 = objReader["사다리모양2"].ToString();
					objReport.연장 = objReader["연장"] as float? ?? 0;
					objReport.총주행거리 = objReader["총주행거리"] as float? ?? 0;
					objReport.미주행발생지점 = objReader["미주행발생지점"] as float? ?? 0;
					objReport.미주행사유 = objReader["미주행사유"].ToString();
					objReport.미주행비고 = objReader["미주행비고"].ToString();
					objReport.미주행발생지점2 = objReader["미주행발생지점2"] as float? ?? 0;
					objReport.미주행사유2 = objReader["미주행사유2"].ToString();
					objReport.미주행비고2 = objReader["미주행비고2"].ToString();
					objReport.비고 = objReader["비고"].ToString();
					objReport.CD번호 = objReader["CD번호"].ToString();
					objReport.동영상파일 = objReader["동영상파일"].ToString();
				}
			}
			finally
			{
				// Closing in finally releases the reader even when a column lookup throws, for
				// example on a column name the result set lacks.
				objReader.Close();
			}
			return objReport;
 
		}

		/// <summary>
		/// This uses the same mapping as GetItem, but the caller chooses the provider, data source,
		/// table and column list, so sColumn must include every column read below.
		/// </summary>
		public static ReportBean OleGetItem(string sProvider, string sDataSource, string sTable, string sColumn, string sCondition)
		{
			ReportBean objReport = null;
			System.Data.OleDb.OleDbDataReader objReader = null;
			// A null or empty condition selects the OleMgr overload that takes no condition,
			// instead of passing an empty one.
			if (sCondition != null && sCondition.Length > 0)
				objReader = core.OleMgr.Instance.GetDataReader(sProvider, sDataSource, sTable, sColumn, sCondition);
			else
				objReader = core.OleMgr.Instance.GetDataReader(sProvider, sDataSource, sTable, sColumn);

			try
			{
				while (objReader.Read())
				{
					objReport = new ReportBean();

					objReport.사업코드 = objReader["사업코드"].ToString();
					objReport.보고서번호 = objReader["보고서번호"].ToString();
					objReport.관로번호 = objReader["관로번호"].ToString();
					objReport.도엽번호 = objReader["도엽번호"].ToString();
					objReport.조사목적 = objReader["조사목적"].ToString();
					// This applies the same DBNull check and ten-character cut as GetItem.
					objReport.조사일자 = objReader["조사일자"] is System.DBNull ? "" : objReader["조사일자"].ToString().Remove(10);
					objReport.조사자 = objReader["조사자"].ToString();
					objReport.시공자 = objReader["시공자"].ToString();
					objReport.처리구역 = objReader["처리구역"].ToString();
					objReport.배수구역 = objReader["배수구역"].ToString();
					objReport.배수분구 = objReader["배수분구"].ToString();
					objReport.배수방식 = objReader["배수방식"].ToString();
					objReport.시군구 = objReader["시군구"].ToString();
					objReport.읍면동리 = objReader["읍면동리"].ToString();
					objReport.지번 = objReader["지번"].ToString();
					objReport.관종 = objReader["관종"].ToString();
					objReport.규격 = objReader["규격"].ToString();
					// As in GetItem, 형태 is filled from the 구분 column.
					objReport.형태 = objReader["구분"].ToString();
					objReport.배수체계 = objReader["배수체계"].ToString();
					objReport.맨홀번호 = objReader["맨홀번호"].ToString();
					objReport.맨홀종류 = objReader["맨홀종류"].ToString();
					objReport.맨홀재질 = objReader["맨홀재질"].ToString();
					// Any value that is not a boxed float, including DBNull, becomes 0 here as
					// well.
					objReport.맨홀EL = objReader["맨홀EL"] as float? ?? 0;
					objReport.맨홀크기 = objReader["맨홀크기"] as float? ?? 0;
					objReport.맨홀깊이 = objReader["맨홀깊이"] as float? ?? 0;
					objReport.맨홀인버트 = objReader["맨홀인버트"].ToString();
					objReport.사다리모양 = objReader["사다리모양"].ToString();
					objReport.맨홀번호2 = objReader["맨홀번호2"].ToString();
					objReport.맨홀종류2 = objReader["맨홀종류2"].ToString();
					objReport.맨홀재질2 = objReader["맨홀재질2"].ToString();
					objReport.맨홀EL2 = objReader["맨홀EL2"] as float? ?? 0;
					objReport.맨홀크기2 = objReader["맨홀크기2"] as float? ?? 0;
					objReport.맨홀깊이2 = objReader["맨홀깊이2"] as float? ?? 0;
					objReport.맨홀인버트2 = objReader["맨홀인버트2"].ToString();
					objReport.사다리모양2 = objReader["사다리모양2"].ToString();
					objReport.연장 = objReader["연장"] as float? ?? 0;
					objReport.총주행거리 = objReader["총주행거리"] as float? ?? 0;
					objReport.미주행발생지점 = objReader["미주행발생지점"] as float? ?? 0;
					objReport.미주행사유 = objReader["미주행사유"].ToString();
					objReport.미주행비고 = objReader["미주행비고"].ToString();
					objReport.미주행발생지점2 = objReader["미주행발생지점2"] as float? ?? 0;
					objReport.미주행사유2 = objReader["미주행사유2"].ToString();
					objReport.미주행비고2 = objReader["미주행비고2"].ToString();
					objReport.비고 = objReader["비고"].ToString();
					objReport.CD번호 = objReader["CD번호"].ToString();
					objReport.동영상파일 = objReader["동영상파일"].ToString();
				}
			}
			finally
			{
				// The reader is closed in finally, so it is released even when the mapping throws.
				objReader.Close();
			}
			// The result is null when no row matched; otherwise it is the bean for the last row
			// read.
			return objReport;

		}
	}
}
