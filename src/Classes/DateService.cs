using System;
using System.Globalization;
using System.Windows.Forms;

namespace PRINONEX.Classes
{
    /// <summary>
    /// Date helpers held as dtService. The screens take dates as dd/MM/yyyy; SQL literals are written
    /// MM/dd/yyyy (between J_DateOperator) or yyyy/MM/dd.
    /// </summary>
    public class DateService
    {
        private CommonService cmnService = new CommonService();

        private static readonly string[] J_ScreenFormats = { "dd/MM/yyyy", "d/M/yyyy", "dd-MM-yyyy", "d-M-yyyy" };
        private static readonly string[] J_ISOFormats = { "yyyy-MM-dd", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-ddTHH:mm:ss", "yyyy/MM/dd", "yyyy/MM/dd HH:mm:ss" };

        /// <summary>
        /// Reads a date typed on screen (dd/MM/yyyy) or stored ISO-style; any other text (such as a
        /// DATETIME value turned into text, with its time) is read in the current culture.
        /// </summary>
        private static DateTime J_ParseDate(string DateText)
        {
            DateTime dtDate;
            string strDate = DateText.Trim();
            if (DateTime.TryParseExact(strDate, J_ISOFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out dtDate))
                return dtDate;
            if (DateTime.TryParseExact(strDate, J_ScreenFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out dtDate))
                return dtDate;
            return DateTime.Parse(strDate, CultureInfo.CurrentCulture);
        }

        private static string J_FormatDate(string DateText, string Format)
        {
            if (J_IsBlank(DateText))
                return "";
            return J_ParseDate(DateText).ToString(Format, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The date as MM/dd/yyyy, e.g. "31/03/2020" gives "03/31/2020"; a blank date gives "".
        /// </summary>
        public string J_ConvertMMddyyyy(string DateText)
        {
            return J_FormatDate(DateText, "MM/dd/yyyy");
        }

        public string J_ConvertMMddyyyy(MaskedTextBox DateMaskedTextBox)
        {
            return J_ConvertMMddyyyy(DateMaskedTextBox.Text);
        }

        /// <summary>
        /// The date as dd/MM/yyyy, the screens' format.
        /// </summary>
        public string J_ConvertddMMyyyy(string DateText)
        {
            return J_FormatDate(DateText, "dd/MM/yyyy");
        }

        /// <summary>
        /// The date as yyyy/MM/dd; WithoutSeparator gives yyyyMMdd (SQL Server's style 112).
        /// </summary>
        public string J_ConvertyyyyMMdd(string DateText, bool WithoutSeparator)
        {
            return J_FormatDate(DateText, WithoutSeparator ? "yyyyMMdd" : "yyyy/MM/dd");
        }

        public string J_ConvertyyyyMMdd(string DateText)
        {
            return J_ConvertyyyyMMdd(DateText, false);
        }

        /// <summary>
        /// The date as the number yyyyMMdd, so two dates compare as numbers; blank text gives 0.
        /// </summary>
        public int J_ConvertToIntYYYYMMDD(string DateText)
        {
            string strDate = J_FormatDate(DateText, "yyyyMMdd");
            return strDate == "" ? 0 : Convert.ToInt32(strDate);
        }

        /// <summary>
        /// True when the text holds no digits of a date (only a mask's separators and prompts).
        /// </summary>
        private static bool J_IsBlank(string DateText)
        {
            foreach (char chr in DateText ?? "")
            {
                if (char.IsDigit(chr))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// True when the date box is blank; with J_ShowMessage.YES it says so and puts the focus there.
        /// </summary>
        public bool J_IsBlankDateCheck(ref MaskedTextBox DateMaskedTextBox, J_ShowMessage ShowMessage)
        {
            return J_IsBlankDateCheck(ref DateMaskedTextBox, ShowMessage == J_ShowMessage.YES ? "Date - Cannot be Blank" : "");
        }

        /// <summary>
        /// True when the date box is blank; then Message (when not empty) is shown and the focus put
        /// in the box.
        /// </summary>
        public bool J_IsBlankDateCheck(ref MaskedTextBox DateMaskedTextBox, string Message)
        {
            if (!J_IsBlank(DateMaskedTextBox.Text))
                return false;
            if (Message != "")
            {
                cmnService.J_UserMessage(Message);
                DateMaskedTextBox.Select();
            }
            return true;
        }

        /// <summary>
        /// True when the box holds a real date in dd/MM/yyyy (31/02/2024 is not one).
        /// </summary>
        public bool J_IsDateValid(MaskedTextBox DateMaskedTextBox)
        {
            DateTime dtDate;
            return DateTime.TryParseExact(DateMaskedTextBox.Text.Trim(), J_ScreenFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out dtDate);
        }

        /// <summary>
        /// True when the range is in order: ToDate is on or after FromDate. Otherwise false, and with
        /// J_ShowMessage.YES a message and the focus on ToDate.
        /// </summary>
        public bool J_IsDateGreater(ref MaskedTextBox FromDate, ref MaskedTextBox ToDate, J_ShowMessage ShowMessage)
        {
            if (J_IsDateValid(FromDate) && J_IsDateValid(ToDate) && J_ConvertToIntYYYYMMDD(ToDate.Text) >= J_ConvertToIntYYYYMMDD(FromDate.Text))
                return true;
            if (ShowMessage == J_ShowMessage.YES)
            {
                cmnService.J_UserMessage("To Date should be greater than or equal to From Date");
                ToDate.Select();
            }
            return false;
        }
    }
}
