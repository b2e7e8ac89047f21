/*
 * Holds one 사업정보 row, with both dates kept as text of at most 10 characters.
 */
namespace fenriza.daolib.projectb
{
    public class ProjectBean
    {
        public string 사업코드;
        public string 사업명;
        public string 발주처;
        public string 사업시작일;
        public string 사업완료일;
    }
}
