/*
 * Shared static helpers for the UI. Some build request beans with a SERVICE_DEF message code,
 * serialize them with JSON.stringify and hand the code and JSON to a new EBEvent's raiseEvent.
 * Others load bitmaps, write QR code PNG files, compare dates and version strings, format date and
 * number strings, and convert between bytes and hex text. Error display is forwarded to the
 * application's MainWindow. The only shared state is the one file stream kept open by getBmpImage
 * until closeimagestream or the next file load releases it.
 */
using DradeLor;
using EasyBilling.Bean;
using System;
using System.Linq;
using System.Text;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Data;
using System.IO;
using Gma.QrCodeNet.Encoding;
using System.Drawing;
using Gma.QrCodeNet.Encoding.Windows.Render;
using System.Drawing.Imaging;

namespace EasyBilling
{
    class CommonFunc
	{
       /// <summary>
       /// Holds the file stream behind the most recent file-based getBmpImage call, so only one
       /// such stream is open at a time.
       /// </summary>
       private static FileStream m_ImageStream = null;

       /// <summary>
       /// Releases the stream from the last file-based image load. A second call does nothing
       /// because the field is reset to null.
       /// </summary>
       public static void closeimagestream()
	   {
		   if (null != m_ImageStream)
		   {
			   m_ImageStream.Close();
               m_ImageStream.Dispose();
               m_ImageStream = null;
           }
	   }

	   /// <summary>
	   /// When bUri is true, strPath is treated as a URI. Otherwise it is opened as a file stream
	   /// that stays open in m_ImageStream. Opening a missing file throws.
	   /// </summary>
	   public static BitmapImage getBmpImage(string strPath, bool bUri = false)
       {
           BitmapImage myBitmapImage = new BitmapImage();
           myBitmapImage.BeginInit();
          
		   if (bUri)
		   {
			   Uri uri = new Uri(strPath);
               myBitmapImage.UriSource = uri;
		   }
		   else
		   {
			   // Any stream from a previous load is closed first, so only the latest file stays
			   // open.
			   if (null != m_ImageStream)
			   {
                   m_ImageStream.Close();
                   m_ImageStream.Dispose();
                   m_ImageStream = null;
               }

               m_ImageStream = new FileStream(strPath, FileMode.Open);
               myBitmapImage.StreamSource = m_ImageStream;
           }       

           // OnLoad makes the bitmap read all of its data during EndInit, so the stream can be
           // closed afterwards without losing the image.
           myBitmapImage.CacheOption = BitmapCacheOption.OnLoad;
           myBitmapImage.EndInit();
           return myBitmapImage;
       }

	   /// <summary>
	   /// Sends a request with only the QR code message code and no other data.
	   /// </summary>
	   public static void getQRcode()
        {
            getQRcoderequest e = new getQRcoderequest();
            e.msg = (uint)SERVICE_DEF.SERVICE_DEF_GET_QRCODE;
            
            string jsonString = JSON.stringify(e);
            EBEvent ev = new EBEvent();
            ev.raiseEvent(e.msg, jsonString);
        }

       /// <summary>
       /// Sends the relative-info request with the given user name plus APP_VERSION and APP_FLAG
       /// taken from the main window.
       /// </summary>
       public static void getUserRelative(string strUser)
       {
           userrelativebean e = new userrelativebean();
            e.msg = (uint)SERVICE_DEF.SERVICE_DEF_GET_RELATIVE;
            e.username = strUser;

            MainWindow mainWnd = (MainWindow)System.Windows.Application.Current.MainWindow;
            e.currversion = mainWnd.APP_VERSION;
            e.flag = mainWnd.APP_FLAG;

            string jsonString = JSON.stringify(e);
            EBEvent ev = new EBEvent();
            ev.raiseEvent(e.msg, jsonString);
	   }

	   /// <summary>
	   /// Encodes qrmsg with error correction level H and writes it to filename as a black-on-white
	   /// PNG. Each module is 5 pixels, with a two-module quiet zone. FileMode.Create overwrites an
	   /// existing file.
	   /// </summary>
	   public static void GenerateQRcode(string qrmsg, string filename)
       {
           var qrEncoder = new QrEncoder(ErrorCorrectionLevel.H);
           var qrCode = qrEncoder.Encode(qrmsg);

            var render = new GraphicsRenderer(new FixedModuleSize(5, QuietZoneModules.Two), Brushes.Black, Brushes.White);
            using (var stream = new FileStream(filename, FileMode.Create))
                render.WriteToStream(qrCode.Matrix, ImageFormat.Png, stream);
        }

       public static void showErrormsg(string msg, string param = "")
       {
           MainWindow main = (MainWindow)System.Windows.Application.Current.MainWindow;
            main.showErrormsg(msg, param);

       }

       /// <summary>
       /// Returns true only when currtime is strictly later than validate, so the same day still
       /// counts as valid. currtime must be "yyyyMMdd" and validate "yyyy.MM.dd", otherwise
       /// ParseExact throws FormatException. For example, 20240316 against 2024.03.15 gives true.
       /// </summary>
       public static bool isOutofDate(string currtime, string validate)
       {
		   IFormatProvider format = System.Globalization.CultureInfo.CurrentCulture;
			DateTime curr = DateTime.ParseExact(currtime,"yyyyMMdd",format);
			DateTime vali = DateTime.ParseExact(validate, "yyyy.MM.dd",format);
			int i = DateTime.Compare(curr, vali);
			if (i > 0)
				return true;
			else
				return false;
	    }

	   /// <summary>
	   /// Sends a request carrying the out-of-date flag under the SERVICE_DEF_SET_NETBANK message
	   /// code.
	   /// </summary>
	   public static void setOutofDate(bool outofdate1)
	   {
		   setoutofdate e = new setoutofdate();
           e.msg = (uint)SERVICE_DEF.SERVICE_DEF_SET_NETBANK;
		   e.outofdate = outofdate1;
		   string jsonString = JSON.stringify(e);
		   EBEvent ev = new EBEvent();
		   ev.raiseEvent(e.msg, jsonString);
	   }

	   public static void hideErrormsg()
	   {
		   MainWindow main = (MainWindow)System.Windows.Application.Current.MainWindow;
		   main.ErrorWindow.hideErrorMsg();
	   }

	   /// <summary>
	   /// Takes the first 8 characters and inserts dashes, inserting at index 6 before index 4 so
	   /// the first insert does not shift the second. For example, "20240315" becomes "202403-15"
	   /// and then "2024-03-15". Strings shorter than 8 come back unchanged.
	   /// </summary>
	   public static string toDateString(string str)
	   {
		   string m_str = str;
			if (m_str.Length >= 8)
			{
				m_str = m_str.Substring(0, 8);
				m_str = m_str.Insert(6, "-");
				m_str = m_str.Insert(4, "-");
		   }

			return m_str;
	   }

	   /// <summary>
	   /// Strings longer than 8 characters get a space before their last four and their preceding
	   /// four characters. The second index counts the space already added. For example,
	   /// "1234567890" becomes "123456 7890" and then "12 3456 7890".
	   /// </summary>
	   public static string toPannoString(string str)
	   {
		   string m_str = str;
			if (m_str.Length > 8)
			{
				m_str = m_str.Insert(m_str.Length-4, " ");
				m_str = m_str.Insert(m_str.Length-9, " ");
			}

			return m_str;
	   }

       /// <summary>
       /// Counts days from 1 January of year 1 up to the given date. The day of the year comes from
       /// the cumulative month tables (t2 for leap years, index 0 unused), plus 365 days for each
       /// full year before it and its leap days. For example, 2024-03-01 gives 60 + 1 + 2023*365 +
       /// 505 - 20 + 5 = 738946.
       /// </summary>
       static int getDayCountFromAD1(int nY, int nM, int nD)
        {
            int nDay = 0;
            int[] t1 = { 0, 0, 31, 59, 90, 120, 151, 181, 212, 243, 273, 304, 334 };
            int[] t2 = { 0, 0, 31, 60, 91, 121, 152, 182, 213, 244, 274, 305, 335 };
            bool bY4 = true;
            bool bY100 = true;
            bool bY400 = true;

            // The flags are false when the year is divisible, so the test on the next line reads
            // as divisible by 4 and not by 100, or divisible by 400.
            if (nY % 4 == 0) bY4 = false;
            if (nY % 100 == 0) bY100 = false;
            if (nY % 400 == 0) bY400 = false;

            nDay += ((bY4 == false && bY100 == true) || bY400 == false ? t2[nM] : t1[nM]) + nD;
            nDay += (--nY) * 365 + nY / 4 - nY / 100 + nY / 400;

            return nDay;
        }

        /// <summary>
        /// 计算两个日期之间的天数(nEnd与nStart均为yyyymmdd格式的整形日期。)
        /// </summary>
        public static int getDayCountBetweenDate(int nStart, int nEnd)
        {
            // Splits each yyyymmdd integer into year, month and day. For example, 20240101 to
            // 20240301 gives 738946 - 738886 = 60.
            return getDayCountFromAD1(nEnd / 10000, (nEnd % 10000) / 100, nEnd % 100) - getDayCountFromAD1(nStart / 10000, (nStart % 10000) / 100, nStart % 100);
        }

		/// <summary>
		/// Turns each byte into two uppercase hex digits, high nibble first; for example, 0x3C
		/// becomes "3C". A null input gives "", and an empty array also yields "".
		/// </summary>
		public static string bytesToHexString(byte[] bs)
		{
			if (null == bs)
				return "";

			byte[] tempbyte = new byte[2];
			int len = bs.Length;
			int i = 0, j = 0;
			string result = "";

			for (i = 0; i < len; i++)
			{
				tempbyte[0] = (byte)((bs[i] & 0xF0) >> 4);
				tempbyte[1] = (byte)(bs[i] & 0x0F);
				for (j = 0; j < 2; j++)
				{
					// A nibble is always below 16, so digits 0 to 9 become '0' to '9' and 10 to 15
					// become 'A' to 'F'.
					if (tempbyte[j] < 10)
					{
						tempbyte[j] += 0x30;
					}
					else if (tempbyte[j] < 16)
					{
						tempbyte[j] = (byte)(tempbyte[j] - 10 + 'A');
					}
				}
				result += Encoding.ASCII.GetString(tempbyte);
			}
			return result;
		}

		/// <summary>
		/// Spaces are removed first, and an odd remaining length returns null. Each pair of
		/// characters becomes one byte, with either letter case accepted; for example, "3C 0a"
		/// gives {0x3C, 0x0A}.
		/// </summary>
		public static byte[] HexStringToBytes(string str)
		{
			str = str.Replace(" ", "");
			int i, count, j, k;
			int Length = str.Length;
			count = 0;
			j = 0;
			k = 0;
			byte[] bts = Encoding.ASCII.GetBytes(str);
			if (Length % 2 != 0)
				return null;
			count = Length / 2;
			byte[] dstBts = new byte[count];
			byte[] tempbts = new byte[2];
			for (i = 0; i < count; i++)
			{
				tempbts[0] = bts.ElementAt(i * 2);
				tempbts[1] = bts.ElementAt(i * 2 + 1);
				for (k = 0; k < 2; k++)
				{
					if (tempbts[k] <= 'F' && tempbts[k] >= 'A')
						tempbts[k] = (byte)(tempbts[k] - 'A' + 10);
					else if (tempbts[k] <= 'f' && tempbts[k] >= 'a')
						tempbts[k] = (byte)(tempbts[k] - 'a' + 10);
					else if (tempbts[k] >= '0' && tempbts[k] <= '9')
						tempbts[k] = (byte)(tempbts[k] - '0');
				}
				dstBts[j] = (byte)(tempbts[0] << 4);
				dstBts[j] |= tempbts[1];
				j++;
			}
			return dstBts;
		}
		
		/// <summary>
		/// Returns true only when strLast is numerically greater than strCurr, compared part by
		/// part from the left. For example, "1.2.9" against "1.2.10" is true because 10 &gt; 9.
		/// Equal versions, or versions with a different number of parts, return false. A part that
		/// is not numeric makes int.Parse throw.
		/// </summary>
		public static bool IsVersionHigher(string strCurr, string strLast)
		{
			string[] currver = strCurr.Split('.');
			string[] lastver = strLast.Split('.');
			if (currver.Length != lastver.Length)
				return false;
			for (int i = 0; i < currver.Length; i++)
			{
                if (int.Parse(lastver[i]) > int.Parse(currver[i]))
                    return true;
                if (int.Parse(lastver[i]) < int.Parse(currver[i]))
                    return false;
            }
            return false;
		}

    }
}
