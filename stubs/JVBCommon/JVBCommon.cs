// Stand-in for the maker's VB helper library JVBCommon (can't be had here), known under two names:
// JAYA.VB.JVBCommon holds the code and ZALVINOR.VB.JVBCommon reuses it.
using System;
using System.Windows.Forms;

namespace JAYA.VB
{
    public class JVBCommon
    {
        /// <summary>
        /// Keystroke filter for a text box. Format "N,length,decimals" takes numbers of at most
        /// length digits, decimals of them after the point (like a numeric(length, decimals)
        /// column): "N,6,0" takes up to six digits, "N,12,2" up to ten digits, a point and two
        /// digits. Control keys (Backspace, Enter ...) and the characters of AllowedChars always
        /// pass. Returns false when the key must be dropped.
        /// </summary>
        public bool gTextBoxValidation(short KeyAscii, string Format, TextBox TXTBOX, string AllowedChars)
        {
            char key = (char)KeyAscii;
            if (char.IsControl(key) || (AllowedChars ?? "").IndexOf(key) >= 0) return true;

            string[] parts = (Format ?? "").Split(',');
            if (parts[0].Trim().ToUpper() != "N") return true;
            int length = parts.Length > 1 ? Convert.ToInt32(parts[1]) : int.MaxValue;
            int decimals = parts.Length > 2 ? Convert.ToInt32(parts[2]) : 0;
            if (!char.IsDigit(key) && !(key == '.' && decimals > 0)) return false;

            // The text as it would read with the key typed over the selection.
            string text = TXTBOX.Text.Remove(TXTBOX.SelectionStart, TXTBOX.SelectionLength).Insert(TXTBOX.SelectionStart, key.ToString());
            string[] number = text.Split('.');
            if (number.Length > 2) return false;
            if (number[0].Length > length - decimals) return false;
            return number.Length == 1 || number[1].Length <= decimals;
        }
    }
}

namespace ZALVINOR.VB
{
    public class JVBCommon : JAYA.VB.JVBCommon
    {
    }
}
