using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;

namespace Torrimex.Navsuite.UICanvas
{
	/// <summary>
	/// The current colour palette, read from a file of "ID AARRGGBB" lines.
	/// </summary>
	static public class Palette
	{
		static public Color GetColor(int resourceID)
		{
			return _Colors[resourceID];
		}

		static public void Load(string path)
		{
			Dictionary<int, Color> colors = new Dictionary<int, Color>();
			foreach (string line in File.ReadAllLines(path))
			{
				string[] parts = line.Split(' ');
				colors[int.Parse(parts[0])] = Color.FromArgb(int.Parse(parts[1], NumberStyles.HexNumber));
			}
			_Colors = colors;
		}

		static private Dictionary<int, Color> _Colors;
	}
}
