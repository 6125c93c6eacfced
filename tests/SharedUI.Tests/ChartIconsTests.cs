/*
 * Checks that the chart icons are listed in order by lower-case name, and that Get ignores case,
 * caches each tinting per name and colour, returns the listed image for black and returns null for
 * an unknown name. Parallel test runs are off because these tests share the static palette and
 * shared module state.
 */
using System.Drawing;
using System.Linq;
using Torrimex.Navsuite.SharedUI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Torrimex.Navsuite.SharedUI.Tests
{
	public class ChartIconsTests
	{
		[Fact]
		public void IconsAreListedByLowerCaseNameAndTintedOnDemand()
		{
			ChartIcons icons = ChartIcons.Instance;
			Assert.Equal(new[] { "anchor", "fish", "wreck" }, icons.GetChartIconInfoArray().Select(p => p.Key));

			Bitmap red = (Bitmap)icons.Get("Anchor", Color.Red);
			Assert.Equal(Color.Red.ToArgb(), red.GetPixel(7, 2).ToArgb());
			Assert.Same(red, icons.Get("anchor", Color.Red));
			Assert.Same(icons.GetChartIconInfoArray()[0].Value, icons.Get("anchor", Color.Black));
			Assert.Null(icons.Get("lighthouse", Color.Red));
		}
	}
}
