/*
 * Plain data holder for one row: an int id, a zipcode and five further public string fields.
 */
namespace fenriza.daolib.users
{
    public class ZipcodeBean
    {
        public int id;
        public string zipcode;
        public string sido;
        public string gugun;
        public string dong;
        public string ri;
        public string bunji;
    }
}
