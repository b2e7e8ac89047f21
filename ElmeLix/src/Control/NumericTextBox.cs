using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace XTextBox
{
    /// <summary>
    /// TextBox for a number. Keys that cannot lead to a number of the allowed form (sign, whole
    /// digits, decimal places) are refused; on leaving, the value is kept within
    /// RangeMin..RangeMax and written back as Prefix + number, with group separators every
    /// DigitsInGroup digits (0: none) and at most MaxDecimalPlaces decimals.
    /// </summary>
    public class NumericTextBox : TextBox
    {
        private bool m_bAllowNegative = true;
        private int m_nMaxDecimalPlaces = 2;
        private int m_nMaxWholeDigits = 10;
        private double m_dRangeMin = -100000d;
        private double m_dRangeMax = 100000d;
        private string m_sPrefix = "";
        private int m_nDigitsInGroup = 0;
        private int m_nFlags = 0;

        public bool AllowNegative
        {
            get { return m_bAllowNegative; }
            set { m_bAllowNegative = value; }
        }

        public int MaxDecimalPlaces
        {
            get { return m_nMaxDecimalPlaces; }
            set { m_nMaxDecimalPlaces = value; }
        }

        public int MaxWholeDigits
        {
            get { return m_nMaxWholeDigits; }
            set { m_nMaxWholeDigits = value; }
        }

        public double RangeMin
        {
            get { return m_dRangeMin; }
            set { m_dRangeMin = value; }
        }

        public double RangeMax
        {
            get { return m_dRangeMax; }
            set { m_dRangeMax = value; }
        }

        public string Prefix
        {
            get { return m_sPrefix; }
            set { m_sPrefix = value == null ? "" : value; }
        }

        public int DigitsInGroup
        {
            get { return m_nDigitsInGroup; }
            set { m_nDigitsInGroup = value; }
        }

        /// <summary>
        /// Option bits; the forms set none (0).
        /// </summary>
        public int Flags
        {
            get { return m_nFlags; }
            set { m_nFlags = value; }
        }

        /// <summary>
        /// The value shown; text that is not a number reads as 0.
        /// </summary>
        public float Single
        {
            get { return (float)Value; }
            set { Text = FormatValue(value); }
        }

        /// <summary>
        /// Takes a database cell: DBNull (or null) leaves the box empty, a number is shown.
        /// </summary>
        public object TextForDBNull
        {
            set
            {
                if (value == null || value == DBNull.Value)
                    Text = "";
                else
                    Single = Convert.ToSingle(value);
            }
        }

        private static NumberFormatInfo NumberFormat
        {
            get { return CultureInfo.CurrentCulture.NumberFormat; }
        }

        /// <summary>
        /// The text without prefix and group separators.
        /// </summary>
        private string PlainText(string sText)
        {
            string str = sText.Trim();
            if (m_sPrefix.Length > 0 && str.StartsWith(m_sPrefix))
                str = str.Substring(m_sPrefix.Length);
            return str.Replace(NumberFormat.NumberGroupSeparator, "");
        }

        private double Value
        {
            get
            {
                double dValue;
                if (double.TryParse(PlainText(Text), NumberStyles.Float, NumberFormat, out dValue))
                    return dValue;
                return 0d;
            }
        }

        private string FormatValue(double dValue)
        {
            NumberFormatInfo nfi = (NumberFormatInfo)NumberFormat.Clone();
            nfi.NumberGroupSizes = new int[] { m_nDigitsInGroup };
            string sFormat = m_nDigitsInGroup > 0 ? "#,0" : "0";
            if (m_nMaxDecimalPlaces > 0)
                sFormat += "." + new string('#', m_nMaxDecimalPlaces);
            return m_sPrefix + dValue.ToString(sFormat, nfi);
        }

        /// <summary>
        /// Whether the text is a number, or the start of one, of the allowed form.
        /// </summary>
        private bool IsAllowed(string sText)
        {
            string sPattern = "^" + (m_bAllowNegative ? "-?" : "") + "[0-9]{0," + m_nMaxWholeDigits + "}";
            if (m_nMaxDecimalPlaces > 0)
                sPattern += "(" + Regex.Escape(NumberFormat.NumberDecimalSeparator) + "[0-9]{0," + m_nMaxDecimalPlaces + "})?";
            return Regex.IsMatch(PlainText(sText), sPattern + "$");
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || char.IsControl(e.KeyChar)) return;

            // The text as the key would leave it
            string sNew = Text.Substring(0, SelectionStart) + e.KeyChar + Text.Substring(SelectionStart + SelectionLength);
            if (!IsAllowed(sNew))
                e.Handled = true;
        }

        protected override void OnLeave(EventArgs e)
        {
            if (Text.Trim().Length > 0)
                Text = FormatValue(Math.Min(Math.Max(Value, m_dRangeMin), m_dRangeMax));
            base.OnLeave(e);
        }
    }
}
