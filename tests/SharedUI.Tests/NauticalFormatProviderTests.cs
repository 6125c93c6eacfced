/*
 * Checks that "ns." formats add the unit after the bracketed number format, and that other formats
 * pass straight to the number.
 */
using System;
using Torrimex.Navsuite.Common.UnitConversion;
using Xunit;

namespace Torrimex.Navsuite.SharedUI.Tests
{
	public class NauticalFormatProviderTests
	{
		[Fact]
		public void DepthAndTemperatureAreFormattedWithTheirUnits()
		{
			// Formatting uses the current culture, so these strings expect a period decimal
			// separator.
			Assert.Equal("12.3 m", String.Format(NauticalFormatProvider.Instance, "{0:ns.Depth.+u[0.0]}", 12.34));
			Assert.Equal("18 °C", String.Format(NauticalFormatProvider.Instance, "{0:ns.Temperature.+u[0]}", 18.2));
			Assert.Equal("18.20", String.Format(NauticalFormatProvider.Instance, "{0:0.00}", 18.2));
		}
	}
}
