/*
 * Draws user object shapes on a transparent 200 by 200 bitmap at 10 metres a pixel and checks
 * pixel colours against palette IDs, the hit test's radius and what editing does to the object's
 * position. xUnit builds a new instance for each test, so the constructor reloads the Day palette
 * and clears both selection IDs before every test.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Torrimex.Navsuite.Geo;
using Torrimex.Navsuite.SharedLocalModules;
using Torrimex.Navsuite.UICanvas;
using Torrimex.Navsuite.VoyageControl;
using Xunit;

namespace Torrimex.Navsuite.SharedUI.Tests
{
	public class UserObjectShapeTests
	{
		static private readonly GlobePoint Centre = new GlobePoint(60, 10);

		public UserObjectShapeTests()
		{
			UserObjectResourcesTests.LoadPalette("Day");
			SharedModuleManager.SelectionHandler.Edited = Guid.Empty;
			SharedModuleManager.SelectionHandler.SelectedWaypoint = Guid.Empty;
		}

		/// <summary>
		/// Uses the same 1852 × 60 metres a degree as Circle and GlobeContext, so North(240) lies
		/// 24 pixels above the centre.
		/// </summary>
		static private GlobePoint North(double meters)
		{
			return new GlobePoint(Centre.Latitude + meters / (1852 * 60), Centre.Longitude);
		}

		/// <summary>
		/// The object is added to the shared handler before a shape is made for its ID.
		/// </summary>
		static private UserObjectShape Register(UserObject uo)
		{
			SharedModuleManager.UserObjectHandler.Add(uo);
			return new UserObjectShape(new Canvas(0), uo.ID);
		}

		/// <summary>
		/// Draws the object on a transparent 200 by 200 bitmap at 10 metres a pixel.
		/// </summary>
		static private Bitmap Draw(UserObject uo)
		{
			Bitmap bmp = new Bitmap(200, 200);
			using (Graphics graphics = Graphics.FromImage(bmp))
			{
				Register(uo).Draw(new GlobeContext(graphics, bmp.Size, Centre, 10));
			}
			return bmp;
		}

		/// <summary>
		/// The tolerance of 12, summed over all four channels, allows for anti-aliasing at sampled
		/// pixels.
		/// </summary>
		static private void AssertColor(int resourceID, Color actual)
		{
			Color expected = Palette.GetColor(resourceID);
			int diff = Math.Abs(expected.A - actual.A) + Math.Abs(expected.R - actual.R) + Math.Abs(expected.G - actual.G) + Math.Abs(expected.B - actual.B);
			Assert.True(diff < 12, expected + " expected, " + actual + " drawn");
		}

		/// <summary>
		/// Checks whether any pixel in columns 70 to 129, from row top up to but not including
		/// bottom, is not fully transparent.
		/// </summary>
		static private bool Painted(Bitmap bmp, int top, int bottom)
		{
			for (int y = top; y < bottom; y++)
			{
				for (int x = 70; x < 130; x++)
				{
					if (bmp.GetPixel(x, y).A > 0) return true;
				}
			}
			return false;
		}

		[Fact]
		public void DrawFillsSymbolsAndWarningZonesInTheirColours()
		{
			// Centre projects to the bitmap's middle, (100, 100), which the location symbol fills
			// with brush 121.
			AssertColor(121, Draw(new UserObject { Flags = UserObjectFlags.HasPosition | UserObjectFlags.IsLocation, Position = Centre }).GetPixel(100, 100));

			// Each case pairs anchor-point or plain flags and the Warn setting with the brush ID
			// expected inside the zone: 158 or 159 for an anchor point, 123 or 122 otherwise.
			foreach (var (flags, warn, brush) in new[] { (UserObjectFlags.IsAnchorPoint, true, 158), (UserObjectFlags.IsAnchorPoint, false, 159), ((UserObjectFlags)0, true, 123), ((UserObjectFlags)0, false, 122) })
			{
				// a 500 m zone, moved to the object, is 50 pixels wide around it
				UserObject uo = new UserObject { Flags = UserObjectFlags.HasPosition | flags, Warn = warn, Position = Centre, WarningZones = new List<IGeometry> { new Circle(new GlobePoint(), 500) } };
				// (135, 100) is 35 pixels east of the object, inside the zone's 50-pixel radius.
				AssertColor(brush, Draw(uo).GetPixel(135, 100));
			}
		}

		[Fact]
		public void DrawRingsOnlyTheSelectedOrEditedObjectAndWritesTheNameAbove()
		{
			UserObject uo = new UserObject { Flags = UserObjectFlags.HasName, Name = "Harbour", Position = Centre };
			Bitmap bmp = Draw(uo);
			// Pixel (112, 100), 12 pixels east of the centre, is where the ring appears; here it
			// must stay empty.
			Assert.Equal(0, bmp.GetPixel(112, 100).A);
			// The name text lies above the object, and with no HasPosition flag nothing is painted
			// from row 88 down.
			Assert.True(Painted(bmp, 70, 88));
			Assert.False(Painted(bmp, 88, 130));

			SharedModuleManager.SelectionHandler.SelectedWaypoint = uo.ID;
			AssertColor(106, Draw(uo).GetPixel(112, 100));
			SharedModuleManager.SelectionHandler.Edited = uo.ID;
			// With both selected and edited set, the ring is drawn in the edited colour, 98.
			AssertColor(98, Draw(uo).GetPixel(112, 100));
		}

		[Fact]
		public void ContainsHitsTheGeometryOrTwentyFivePixelsAroundThePosition()
		{
			Bitmap bmp = new Bitmap(200, 200);
			GlobeContext g = new GlobeContext(Graphics.FromImage(bmp), bmp.Size, Centre, 10);
			UserObjectShape area = Register(new UserObject { Position = Centre, Geometry = new Circle(Centre, 500) });
			// An object with a geometry is hit by its 500 m circle: 400 m north is inside, 600 m
			// is not.
			Assert.True(area.Contains(g, North(400)));
			Assert.False(area.Contains(g, North(600)));

			UserObjectShape point = Register(new UserObject { Position = Centre });
			// Without a geometry the hit radius is 25 pixels, which is 250 m at 10 m a pixel.
			Assert.True(point.Contains(g, North(240)));
			Assert.False(point.Contains(g, North(260)));
			// During an edit the hit test follows the moved position, even though the object
			// itself only moves at EndEdit.
			point.BeginEdit();
			point.Move(North(1000));
			Assert.True(point.Contains(g, North(1000)));
			Assert.False(point.Contains(g, Centre));
		}

		[Fact]
		public void DraggingMovesTheUserObjectAtEndEditButNeverALocation()
		{
			UserObject uo = new UserObject { Flags = UserObjectFlags.HasPosition, Position = Centre };
			UserObjectShape shape = Register(uo);
			shape.BeginEdit();
			shape.Move(North(1000));
			// Move alone leaves the user object where it was.
			Assert.Equal(Centre, uo.Position);
			shape.EndEdit();
			Assert.Equal(North(1000), uo.Position);

			UserObject location = new UserObject { Flags = UserObjectFlags.IsLocation, Position = Centre };
			shape = Register(location);
			shape.BeginEdit();
			shape.Move(North(1000));
			shape.EndEdit();
			// An IsLocation object keeps its position even after EndEdit.
			Assert.Equal(Centre, location.Position);
		}
	}
}
