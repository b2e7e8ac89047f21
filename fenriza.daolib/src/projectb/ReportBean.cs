/*
 * Holds one 보고서정보 row as public fields. ReportMgr.GetItem fills all of them except that 형태 comes
 * from the 구분 column. Float fields get 0 when their column holds DBNull or a value that is not a
 * float.
 */
namespace fenriza.daolib.projectb
{
    public class ReportBean
    {
        public string 사업코드;
        public string 보고서번호;
        public string 관로번호;
        public string 도엽번호;
        public string 조사목적;
        public string 조사일자;
        public string 조사자;
        public string 시공자;
        public string 처리구역;
        public string 배수구역;
        public string 배수분구;
        public string 배수방식;
        public string 시군구;
        public string 읍면동리;
        public string 지번;
        public string 관종;
        public string 규격;
        public string 형태;
        public string 배수체계;
        public string 맨홀번호;
        public string 맨홀종류;
        public string 맨홀재질;
        public float 맨홀EL;
        public float 맨홀크기;
        public float 맨홀깊이;
        public string 맨홀인버트;
        public string 사다리모양;
        public string 맨홀번호2;
        public string 맨홀종류2;
        public string 맨홀재질2;
        public float 맨홀EL2;
        public float 맨홀크기2;
        public float 맨홀깊이2;
        public string 맨홀인버트2;
        public string 사다리모양2;
        public float 연장;
        public float 총주행거리;
        public float 미주행발생지점;
        public string 미주행사유;
        public string 미주행비고;
        public float 미주행발생지점2;
        public string 미주행사유2;
        public string 미주행비고2;
        public string 비고;
        public string CD번호;
        public string 동영상파일;
    }
}
