/*
 * Holds the default UI font face and its size as constants.
 */
namespace ElmeLix.Common
{
    class ResGUI
    {
        //글꼴정보
        public const string ForeFont = "굴림";
        public const float ForeFontSize = 9;
    }
}
