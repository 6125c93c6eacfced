/*
 * Checks that each resource group takes its brushes, pens and icon colours from palette IDs, that
 * groups 0 and 1 use different IDs, and that SetPalette picks up a newly loaded palette.
 */
using System;
using System.Drawing;
using System.IO;
using Torrimex.Navsuite.UICanvas;
using Xunit;

namespace Torrimex.Navsuite.SharedUI.Tests
{
	public class UserObjectResourcesTests
	{
		/// <summary>
		/// Internal so that the shape tests load the same file from the Palettes folder beside the
		/// program.
		/// </summary>
		static internal void LoadPalette(string name)
		{
			Palette.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Palettes", name + ".txt"));
		}

		/// <summary>
		/// The parameters are palette IDs; colour ID 1 must match the blue icon, and the line pens
		/// and the 2-pixel selection pen are the same in both groups.
		/// </summary>
		static private void AssertColors(int group, int geometryArea, int anchorAlarmArea, int iconBlue, int iconGray)
		{
			UserObjectResources r = UserObjectResources.Instance(group);
			Assert.Equal(Palette.GetColor(geometryArea), ((SolidBrush)r.GetSharedBrush(UOColorEnum.GeometryArea)).Color);
			Assert.Equal(Palette.GetColor(anchorAlarmArea), ((SolidBrush)r.GetSharedBrush(UOColorEnum.AnchorAlarmArea)).Color);
			Assert.Equal(Palette.GetColor(iconBlue), ((SolidBrush)r.GetSharedBrush(UOColorEnum.IconBlue)).Color);
			Assert.Equal(Palette.GetColor(iconGray), ((SolidBrush)r.GetSharedBrush(UOColorEnum.IconGray)).Color);
			Assert.Equal(Palette.GetColor(iconBlue), r.GetColor(1));
			Assert.Equal(Palette.GetColor(128), r.GetSharedPen(UOColorEnum.GeometryLines).Color);
			Assert.Equal(Palette.GetColor(161), r.GetSharedPen(UOColorEnum.AnchorAlarmLines).Color);
			Assert.Equal(2.0F, r.GetSharedPen(UOColorEnum.Selected).Width);
		}

		[Fact]
		public void ResourcesTakeThePaletteColoursOfTheirGroupAndFollowAPaletteChange()
		{
			LoadPalette("Day");
			AssertColors(0, 121, 159, 133, 138);
			AssertColors(1, 36, 41, 1, 36);
			try
			{
				LoadPalette("Night");
				// The palette is already Night here, but this brush still holds the Day colour
				// because SetPalette has not yet run.
				Color day = ((SolidBrush)UserObjectResources.Instance(0).GetSharedBrush(UOColorEnum.GeometryArea)).Color;
				UserObjectResources.Instance(0).SetPalette();
				UserObjectResources.Instance(1).SetPalette();
				// Requiring Night's 121 to differ means the equality checks that follow can only
				// pass if SetPalette really replaced the brushes.
				Assert.NotEqual(day, Palette.GetColor(121));
				AssertColors(0, 121, 159, 133, 138);
				AssertColors(1, 36, 41, 1, 36);
			}
			finally
			{
				// Restores Day for both groups so that later tests, run one after another, see day
				// colours.
				LoadPalette("Day");
				UserObjectResources.Instance(0).SetPalette();
				UserObjectResources.Instance(1).SetPalette();
			}
		}
	}
}
