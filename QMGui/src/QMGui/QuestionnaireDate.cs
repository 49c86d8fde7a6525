using System;

namespace QMGui
{
	// This class is used to create a localised date string.
	public class QuestionnaireDate
	{
		// The dictionary with a translation of the date
		private System.Collections.SortedList m_LanguageDictionary;


		/*******************************************/
		// QuestionnaireDate()
		// Constructor
		// IN: languageDictionary
		/*******************************************/
		public QuestionnaireDate(System.Collections.SortedList languageDictionary)
		{
			m_LanguageDictionary = languageDictionary;
		}
		
		/*******************************************/
		// PadZero(long num) : string
		// Local help function which adds '0' before the date if
		// the number is less ten
		/*******************************************/
		private string PadZero(Int64 num)
		{
			if(num >= 10) 
			{
				return "" + num;
			}
			else 
			{
				return "0" + num;
			}
		}

		/*******************************************/
		// ConstructDate(long day, long month, long year) : string
		// Constructs the specific language date-string, based on
		// the dictionary that was set in the constructor.
		// IN: day
		//     month
		//     year
		/*******************************************/
		public string ConstructDate(Int64 day, Int64 month, Int64 year)
		{
			string shortDateFormat = null;
			string[] month2string = new string[12];

			shortDateFormat = (string)m_LanguageDictionary["TextString1000"];

			// Check if the dictionary contains translated texts,
			// otherwise we just return a default string
			if(shortDateFormat == null)
			{
				// Without a translated format this falls back to the current culture's long date;
				// an invalid day, month or year throws ArgumentOutOfRangeException.
				System.DateTime dt = new System.DateTime(Convert.ToInt32(year), Convert.ToInt32(month), 
																Convert.ToInt32(day));
				return dt.ToLongDateString();
			}
			else
			{
				// If the dictionary contains all texts we continue in this part
				month2string[0] = (string)m_LanguageDictionary["TextString1001"];
				month2string[1] = (string)m_LanguageDictionary["TextString1002"];
				month2string[2] = (string)m_LanguageDictionary["TextString1003"];
				month2string[3] = (string)m_LanguageDictionary["TextString1004"];
				month2string[4] = (string)m_LanguageDictionary["TextString1005"];
				month2string[5] = (string)m_LanguageDictionary["TextString1006"];
				month2string[6] = (string)m_LanguageDictionary["TextString1007"];
				month2string[7] = (string)m_LanguageDictionary["TextString1008"];
				month2string[8] = (string)m_LanguageDictionary["TextString1009"];
				month2string[9] = (string)m_LanguageDictionary["TextString1010"];
				month2string[10] = (string)m_LanguageDictionary["TextString1011"];
				month2string[11] = (string)m_LanguageDictionary["TextString1012"];
				
				// Create a string to be able to do a "search & replace" 													
				string date = shortDateFormat;

				// Replacing "dd" before "d" keeps a two-digit day from being read as two
				// single-digit days; the placeholders keep later letters from being re-matched.
				date = date.Replace("dd", "<e>");	// Two day-numbers (ex 01)
				date = date.Replace("d", "<d>");	// One day-number  (ex 1)
				// PadZero only pads 0 to 9, so day 5 gives "05" while day 12 stays "12".
				date = date.Replace("<e>", PadZero(day));
				date = date.Replace("<d>", day+"");

				// Month tokens go longest first, so "mmmm" is not eaten as "mmm" plus "m" or as
				// two "mm".
				date = date.Replace("mmmm", "<p>");	// July
				date = date.Replace("mmm", "<o>");	// Jul
				date = date.Replace("mm", "<n>");	// 07
				date = date.Replace("m", "<m>");	// 7
				date = date.Replace("<m>",  Convert.ToString(month));
				date = date.Replace("<n>",  PadZero(month));
				// Month must be 1 to 12; month 0 or 13 throws IndexOutOfRangeException, and a
				// missing translation gives a null that Replace treats as empty.
				date = date.Replace("<o>",  month2string[month-1]);
				// The language file has one name a month, so the full-name token gets it too.
				date = date.Replace("<p>",  month2string[month-1]);

				// "yyyy" must go before "yy", otherwise 2001 would turn into "0101".
				date = date.Replace("yyyy", ""+year);	// 2001
				// The year is reduced to its last two digits and padded, so 2001 gives "01" and
				// 2010 gives "10".
				date = date.Replace("yy", PadZero(year % 100));	// 01

				return date;
			}
		}

		/*******************************************/
		// GetTimeNow() : string
		// Retrieves the specific time now as a string
		/*******************************************/
		public string GetTimeNow()
		{
			// Retreive the current time
			DateTime dateTime = System.DateTime.Now;
			// Only the date part of the current time is used, so the result holds no hours or
			// minutes.
			return ConstructDate(dateTime.Day, dateTime.Month, dateTime.Year);
		}
	}
}
