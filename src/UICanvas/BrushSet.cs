/*
 * Holds one SolidBrush per resource ID, indexed in the IDs' order and coloured from Palette;
 * CreateBrushes must run after Palette.Load and before the indexer or Dispose.
 */
using System;
using System.Drawing;

namespace Torrimex.Navsuite.UICanvas
{
	/// <summary>
	/// One solid brush per resource ID in the colours of the current palette.
	/// </summary>
	public class BrushSet : IDisposable
	{
		public BrushSet(int[] resourceIDs)
		{
			_ResourceIDs = resourceIDs;
		}

		public void CreateBrushes()
		{
			// Null on the first call; later calls dispose each old brush once its replacement
			// exists.
			Brush[] old = _Brushes;
			_Brushes = new Brush[_ResourceIDs.Length];
			for (int i = 0; i < _ResourceIDs.Length; i++)
			{
				_Brushes[i] = new SolidBrush(Palette.GetColor(_ResourceIDs[i]));
				if (old != null)
				{
					old[i].Dispose();
				}
			}
		}

		public Brush this[int index]
		{
			get { return _Brushes[index]; }
		}

		public void Dispose()
		{
			foreach (Brush brush in _Brushes)
			{
				brush.Dispose();
			}
		}

		private int[] _ResourceIDs;
		private Brush[] _Brushes;
	}
}
