using System;
using System.Globalization;

namespace Torrimex.Navsuite.Common.UnitConversion
{
	/// <summary>
	/// Formats "ns.Depth.+u[0.0]" and "ns.Temperature.+u[0]": a depth in metres or a temperature
	/// in degrees Celsius in the number format in brackets, with the unit when +u is given.
	/// </summary>
	public class NauticalFormatProvider : IFormatProvider, ICustomFormatter
	{
		static public readonly NauticalFormatProvider Instance = new NauticalFormatProvider();

		public object GetFormat(Type formatType)
		{
			return formatType == typeof(ICustomFormatter) ? this : null;
		}

		public string Format(string format, object arg, IFormatProvider formatProvider)
		{
			IFormattable value = arg as IFormattable;
			if (value == null || format == null || !format.StartsWith("ns."))
			{
				return value != null ? value.ToString(format, CultureInfo.CurrentCulture) : Convert.ToString(arg, CultureInfo.CurrentCulture);
			}

			// "ns", the quantity, then the flags and the number format in brackets
			string[] parts = format.Split(new char[] { '.' }, 3);
			int open = parts[2].IndexOf('[');
			string text = value.ToString(parts[2].Substring(open + 1, parts[2].Length - open - 2), CultureInfo.CurrentCulture);
			if (parts[2].Substring(0, open).Contains("+u"))
			{
				text += parts[1] == "Depth" ? " m" : " °C";
			}
			return text;
		}
	}
}
