/*
 * Reads a semicolon-separated translation table whose header row names the cultures, and returns
 * each row's key in column 0 with its text in the chosen culture's column. Both Open and Load read
 * the header first through Initialize, which fixes the column index and cell count that ReadLine
 * and Split depend on. Open leaves the stream open for ReadLine calls followed by Close; Load
 * reads every row into the sorted list and closes the file itself.
 */
using System;
using System.IO;

namespace QMGui
{
	public class LanguageReader
	{
		private System.Collections.SortedList m_LanguageDictionary=null;
		private string m_FileName="";
		private string m_Culture="";
		/// <summary>
		/// If several header cells match the culture, the last one wins; with no match it stays -1.
		/// </summary>
		private int m_CultureIndex=-1;
		/// <summary>
		/// Split sizes its array from this, so a row with more cells than the header fails.
		/// </summary>
		private int m_NumberOfCells=-1;
		private string m_Separator=";";
		private StreamReader m_StreamReader=null;

		public LanguageReader()
		{
			m_LanguageDictionary=new System.Collections.SortedList();
		}
		public void Open(string fileName,string culture)
		{
			m_FileName=fileName;
			m_Culture=culture;
			if(File.Exists(m_FileName))
			{

				m_StreamReader=new StreamReader(m_FileName,System.Text.Encoding.Default);
				Initialize(m_StreamReader.ReadLine());
			}
			else
				throw new System.IO.IOException("Language File not found!");
		}
		public void Load(string fileName,string culture)
		{
			m_FileName=fileName;
			m_Culture=culture;
			if(File.Exists(m_FileName))
			{
		
				m_StreamReader=new StreamReader(m_FileName,System.Text.Encoding.Default);
				try
				{
					Initialize(m_StreamReader.ReadLine());
					string[] item=null;
					while((item=ReadLine())!=null)
					{
						// SortedList.Add throws on a duplicate key; the file is closed all the same.
						m_LanguageDictionary.Add(item[0],item[1]);
					}
				}
				finally
				{
					m_StreamReader.Close();
					m_StreamReader=null;
				}
			}
			else
				throw new System.IO.IOException("Language File not found!");
		}
		public void Close()
		{
			if(m_StreamReader!=null)
			{
				m_StreamReader.Close();
			}
		}
		public System.Collections.SortedList TranslatedTexts
		{
			get{return m_LanguageDictionary;}
		}
		
		/// <summary>
		/// Returns null at end of file.
		/// </summary>
		public string[] ReadLine()
		{
			string line= m_StreamReader.ReadLine();
			if(line==null)return null;
			string[] cells=Split(line);
			string[] keyAndText={cells[0],cells[m_CultureIndex]};
			return keyAndText;
		}

		private void Initialize(string line)
		{
			// The header is split plainly, so quoting has no effect here.
			string[] cells=line.Split(m_Separator.ToCharArray());
			m_NumberOfCells=cells.Length;
			for(short i=0;i<m_NumberOfCells;i++)
			{
				if(cells[i]==m_Culture)
				{
					m_CultureIndex=i;
				}

			}

		}
		/// <summary>
		/// Example: "a;b";c gives a;b and c, because a semicolon after an opening quote is kept
		/// until the closing quote, and a doubled quote yields one literal quote.
		/// </summary>
		private string[] Split(string line)
		{
			
			string[] cells=new string[m_NumberOfCells];
			
			char[] chars=line.ToCharArray();
			string cell="";
			int numberOfSeparators=0;
			int numberOfQuotes=0;
			bool first=false;
			bool inQuote=false;
			bool quoted=false;
			for(int i=0;i<chars.Length;i++)
			{
				if(first==false)
				{
					if(chars[i].ToString()=="\"")
					{
						inQuote=true;
						first=true;
						continue;
	
					}
					else
						first=true;
				}

				if(chars[i].ToString()=="\"")
				{
					
					numberOfQuotes++;
					if(numberOfQuotes==1)continue;
					if(numberOfQuotes==2)
					{
						cell+="\"";
						numberOfQuotes=0;
						continue;
					}
				}
				// A lone quote followed by another character closes the quoted cell, so later
				// semicolons separate again.
				if(numberOfQuotes==1)
					quoted=true;
                if(chars[i].ToString()==";" && inQuote!=false && quoted==false)
				{
					cell+=";";
				}
				else
					if(chars[i].ToString()==m_Separator)
				{
					cells[numberOfSeparators]=cell;
					numberOfSeparators++;
					cell="";
					numberOfQuotes=0;
					first=false;
					inQuote=false;
					quoted=false;
				}
					else
						cell+=chars[i];
			}
			// An empty final cell stays null.
			if(cell.Length>0)
			{
				cells[numberOfSeparators]=cell;
				numberOfQuotes=0;
				first=false;
				inQuote=false;
				quoted=false;
			}
			
			return cells;
		}
	
	}
}
