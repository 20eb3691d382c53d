// Stand-in for the RTL text converter (RTL.RTLService): it returns the text in the order a left-to-right
// Text shows it, letters reversed and digits kept in order. No glyph shaping: there is no renderer.
using System.Text.RegularExpressions;

namespace RTL
{
    public enum NumberFormat
    {
        English
    }

    public enum ConvertDirection
    {
        ToTarget
    }

    public static class RTLService
    {
        public static string Convert(string text, NumberFormat numberFormat, ConvertDirection direction)
        {
            char[] reversed = text.ToCharArray();
            System.Array.Reverse(reversed);
            return Regex.Replace(new string(reversed), "[0-9]+", m =>
            {
                char[] digits = m.Value.ToCharArray();
                System.Array.Reverse(digits);
                return new string(digits);
            });
        }
    }
}
