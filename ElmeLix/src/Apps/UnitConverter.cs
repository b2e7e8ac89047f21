/*
 * Converts lengths between inches and millimetres at 25.4 millimetres per inch, so 2 inches gives
 * 50.8.
 */
namespace ElmeLix.Apps
{
    public class UnitConverter
    {
        //英寸转为毫米
        public static double InchToMillimeter(double fInch)
        {
            return fInch * 25.4;
        }
        //毫米转换为英寸
        public static double MillimeterToInch(double fMillimeter)
        {
            return fMillimeter / 25.4;
        }
    }
}
