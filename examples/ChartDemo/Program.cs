/*
 * Draws five sample user objects onto a 600 by 400 bitmap and saves it as a PNG at the path in the
 * first argument. The palette is loaded first, since Palette.GetColor reads the colours that Load
 * fills in. Each object gets a new Guid when it is built, so the selection handler's waypoint and
 * edited IDs can only be set after the array exists. Inside the drawing loop, each object is added
 * to the shared user object handler by its ID, and then a shape is made for that ID and drawn
 * through one GlobeContext.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Torrimex.Navsuite.Common.UnitConversion;
using Torrimex.Navsuite.Geo;
using Torrimex.Navsuite.SharedLocalModules;
using Torrimex.Navsuite.SharedUI;
using Torrimex.Navsuite.UICanvas;
using Torrimex.Navsuite.VoyageControl;

namespace Torrimex.Navsuite.ChartDemo
{
	/// <summary>
	/// Draws a chart of user objects to the PNG file named by the first argument.
	/// </summary>
	static public class Program
	{
		static public void Main(string[] args)
		{
			Palette.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Palettes", "Day.txt"));
			// Each of these two points is both an object's position and the centre of that
			// object's circle, so the circle sits on the object.
			GlobePoint anchorage = new GlobePoint(59.896, 10.685), reef = new GlobePoint(59.895, 10.715);
			UserObject[] objects =
			{
				new UserObject { Flags = UserObjectFlags.HasPosition | UserObjectFlags.IsLocation | UserObjectFlags.HasName, Name = "Harbour", Position = new GlobePoint(59.905, 10.68) },
				new UserObject { Flags = UserObjectFlags.HasPosition | UserObjectFlags.IsAnchorPoint | UserObjectFlags.HasName, Name = "Anchorage", Warn = true,
					Position = anchorage, WarningZones = new List<IGeometry> { new Circle(anchorage, 250) } },
				new UserObject { Flags = UserObjectFlags.HasPosition | UserObjectFlags.HasName | UserObjectFlags.HasDepth | UserObjectFlags.HasTemperature,
					Name = "Fishing spot", ImageID = "fish", ColorID = 3, Depth = new Depth { InMeters = 23.4 }, WaterTemperature = new Temperature { InCelsius = 14.2 },
					Position = new GlobePoint(59.904, 10.71) },
				new UserObject { Flags = UserObjectFlags.HasPosition | UserObjectFlags.HasNote, Notes = "Shallow reef", Position = reef, Geometry = new Circle(reef, 200) },
				new UserObject { Flags = UserObjectFlags.HasName, Name = "WP 1", Position = new GlobePoint(59.901, 10.697) }
			};
			// Index 4 is "WP 1" and index 1 is "Anchorage", so reordering the array changes which
			// objects are marked.
			SharedModuleManager.SelectionHandler.SelectedWaypoint = objects[4].ID;
			SharedModuleManager.SelectionHandler.Edited = objects[1].ID;

			// Resource group 0 is the main chart; ResourceGroupNumber returns this number whatever
			// resource name it is given.
			Canvas canvas = new Canvas(0);
			using (Bitmap bmp = new Bitmap(600, 400))
			using (Graphics graphics = Graphics.FromImage(bmp))
			{
				graphics.Clear(Color.AliceBlue);
				// At 5 metres a pixel, the 250 m anchor circle is 50 pixels in radius, and
				// Harbour, 0.005 degrees north of the centre, lands about 111 pixels above the
				// middle row, at row 89.
				GlobeContext g = new GlobeContext(graphics, bmp.Size, new GlobePoint(59.9, 10.697), 5);
				foreach (UserObject uo in objects)
				{
					// The object is registered before its shape is built from the same ID.
					SharedModuleManager.UserObjectHandler.Add(uo);
					new UserObjectShape(canvas, uo.ID).Draw(g);
				}
				// The save comes after every shape is drawn and before the Graphics is disposed.
				bmp.Save(args[0], ImageFormat.Png);
			}
			Console.WriteLine("{0}: {1} shapes drawn", args[0], objects.Length);
		}
	}
}
