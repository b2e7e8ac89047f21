/*
 * Holds one 이상정보 row as public fields; projectb DefectMgr fills every field except the 이상그림 byte
 * array.
 */
namespace fenriza.daolib.projectb
{
    public class DefectBean
    {
        public string 보고서번호;
        public string 이상번호;
        public string 주행방향;
        public float 거리;
        public string 등급;
        public string 이상항목;
        public string 사분면;
        public string 비고;

        public byte[] 이상그림;
        public string 이상그림위치;
    }
}
