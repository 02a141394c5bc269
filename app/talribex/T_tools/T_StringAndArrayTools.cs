using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace talribex.T_tools {
	public static class T_StringAndArrayTools
	{
		/// <summary>
		/// Default is UTF-16 little-endian. The field is static, so the choice is shared by every
		/// caller in the process.
		/// </summary>
		private static Encoding encoding = new UnicodeEncoding();

		/// <summary>
		/// Proprietà attraverso cui si cambia l'encoding utilizzato dalla classe.
		/// </summary>
		/// 
		/// <value>ASCII / UTF7 / UTF8 / Unicode</value>
		/// 
		/// <remarks>Il default è Unicode</remarks>
		/// 
		public static Encoding EncodingMode {
			// A global setting: it affects every later call without an explicit Encoding, from any
			// thread.
			set { encoding = value; }
			get { return encoding; }
		}

		public static bool ByteArrayCompare ( byte[] a1 , byte[] a2 )
		{
			// Structural comparison: true when lengths and every element match, even for distinct
			// array instances.
			return ((IStructuralEquatable) a1).Equals ( a2 , StructuralComparisons.StructuralEqualityComparer );
		}

		/// <summary>
		///     Data una array di bytes restituisce una string.
		/// </summary>
		/// <param name="bytes"></param>
		/// <returns></returns>
		public static string ByteArrayToString ( this byte[] bytes )
		{
			// Null bytes give null. Null passed to StringToByteArray instead makes
			// Encoding.GetBytes throw ArgumentNullException.
			return bytes == null ? null : encoding.GetString ( bytes );
		}

		/// <summary>
		///     Data una array di bytes restituisce una string, utilizzando l'encoding fornito come parametro
		/// </summary>
		/// <param name="bytes"></param>
		/// <param name="enc">encoding da utilizzare</param>
		/// <returns></returns>
		public static string ByteArrayToString ( byte[] bytes , Encoding enc )
		{
			return bytes == null ? null : enc.GetString ( bytes );
		}

		/// <summary>
		///     Restituisce un array di stringhe data una stringa e il separatore.<br />
		///     di default è lo <u>spazio</u>.
		/// </summary>
		/// 
		/// <param name="theString">
		///     string che viene utilizzata come base per la divisione in tokens.
		/// </param>
		/// 
		/// <param name="spacingString">
		///     rappresenta il carattere utilizzato per dividere la stringa.<br />
		///     di default è lo <u>spazio</u>.
		/// </param>
		/// 
		/// <returns> un vettore con le stringhe.</returns>
		/// 
		public static string[] GetStringArrayFromString ( string theString , char spacingString = ' ' )
		{
			// RemoveEmptyEntries drops empty tokens, so "a  b" gives ["a","b"] and leading or
			// trailing separators vanish.
			return theString.Split ( new char[] { spacingString } , StringSplitOptions.RemoveEmptyEntries );
		}

		/// <summary>
		///     rappresenta inverso di GetStringArrayFromString.<br />
		///     Dato un insieme di stringhe(sotto forma di list) genera una unica stringa separata dal parametro richiesto.<br />
		///     di default è lo <u>spazio</u>.
		/// </summary>
		/// 
		/// <param name="stringArray">Una list di string con dentro le stringhe da utilizzare</param>
		/// <param name="spacingString">
		///     rappresenta il carattere utilizzato per dividere le stringhe.<br />
		///     di default è lo <u>spazio</u>.
		/// </param>
		/// 
		/// <returns> la stringa formatte con le stringhe inserite.</returns>
		/// 
		public static string GetStringFromListString (
				List<string> stringArray ,
				char spacingString = ' ' )
		{
			StringBuilder sb = new StringBuilder ();

			// A separator follows every item, including the last: ["a","b"] gives "a b ". An empty
			// list gives "".
			foreach (string s in stringArray) {
				sb.Append ( s );
				sb.Append ( spacingString );
			}

			return sb.ToString ();
		}


		public static IEnumerable<IEnumerable<T>> SplitArrayIntoArray<T> ( this T[] array , int size )
		{
			// Float division keeps a partial last chunk. Length 10 with size 4 gives 2.5, so
			// chunks of 4, 4 and 2. Evaluated lazily.
			for (int i = 0; i < (float) array.Length / size; i++) {
				yield return array.Skip ( i * size ).Take ( size );
			}

		}

		public static byte[] StringToByteArray ( this string str )
		{
			return encoding.GetBytes ( str );
		}

		public static byte[] StringToByteArray ( string str , Encoding enc )
		{
			return enc.GetBytes ( str );
		}

	}
}
