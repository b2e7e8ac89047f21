/*
 * Tests NumericTextBox set up like the report form's number boxes: no negatives, two decimal
 * places and at most ten whole digits. The Type helper calls the protected OnKeyPress through
 * reflection. It appends the character only when the handler left it unhandled and reports whether
 * the box accepted the key.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using XTextBox;
using Xunit;

namespace Ralvaria.Tests
{
    /// <summary>
    /// The number boxes of FrmRptDetails (연장, 총주행거리, 맨홀EL, …), set up as its designer code
    /// sets them.
    /// </summary>
    public class NumericTextBoxTests
    {
        private static NumericTextBox NewBox()
        {
            NumericTextBox txt = new NumericTextBox();
            txt.AllowNegative = false;
            txt.DigitsInGroup = 0;
            txt.Flags = 0;
            // Two decimals: after "1.25" a further digit is refused.
            txt.MaxDecimalPlaces = 2;
            txt.MaxWholeDigits = 10;
            txt.Prefix = "";
            txt.RangeMax = 100000D;
            txt.RangeMin = -100000D;
            txt.Single = 0F;
            return txt;
        }

        /// <summary>
        /// Types one key at the end of the text; whether the box took it.
        /// </summary>
        private static bool Type(NumericTextBox txt, char c)
        {
            // Puts the caret at the end so the box judges the key as typed after the current text.
            txt.SelectionStart = txt.Text.Length;
            KeyPressEventArgs e = new KeyPressEventArgs(c);
            // OnKeyPress is protected on TextBoxBase; the virtual call reaches the NumericTextBox
            // override.
            typeof(TextBoxBase).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(txt, new object[] { e });
            // Invoking the handler inserts nothing, so an accepted key is appended here; this
            // keeps Text current for the next key's check.
            if (!e.Handled) { txt.AppendText(c.ToString()); }
            return !e.Handled;
        }

        [Fact]
        public void DatabaseCells_ShowAndReadBack_DBNullAsZero()
        {
            NumericTextBox txt = NewBox();

            txt.TextForDBNull = 45.5f;
            Assert.Equal("45.5", txt.Text);
            Assert.Equal(45.5f, txt.Single);

            // DBNull shows as empty text while Single reads 0.
            txt.TextForDBNull = DBNull.Value;
            Assert.Equal("", txt.Text);
            Assert.Equal(0f, txt.Single);
        }

        [Fact]
        public void Keys_ThatCannotMakeAnAllowedNumber_AreRefused()
        {
            NumericTextBox txt = NewBox();
            txt.Text = "";

            // '-' is refused while AllowNegative is false; it is accepted once that is set to true
            // below.
            Assert.False(Type(txt, '-'));
            Assert.False(Type(txt, 'a'));
            Assert.True(Type(txt, '1'));
            Assert.True(Type(txt, '.'));
            Assert.False(Type(txt, '.'));
            Assert.True(Type(txt, '2'));
            Assert.True(Type(txt, '5'));
            Assert.False(Type(txt, '7'));
            Assert.Equal(1.25f, txt.Single);

            txt.AllowNegative = true;
            txt.Text = "";
            Assert.True(Type(txt, '-'));
        }
    }
}
