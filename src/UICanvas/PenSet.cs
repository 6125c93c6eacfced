using System;
using System.Drawing;

namespace Torrimex.Navsuite.UICanvas
{
	/// <summary>
	/// One pen per resource ID in the colours of the current palette.
	/// </summary>
	public class PenSet : IDisposable
	{
		public PenSet(int[] resourceIDs)
		{
			_ResourceIDs = resourceIDs;
		}

		/// <summary>
		/// (Re)makes the pens; each keeps the width of the pen that it replaces.
		/// </summary>
		public void CreatePens()
		{
			Pen[] old = _Pens;
			_Pens = new Pen[_ResourceIDs.Length];
			for (int i = 0; i < _ResourceIDs.Length; i++)
			{
				_Pens[i] = new Pen(Palette.GetColor(_ResourceIDs[i]), old == null ? 1.0F : old[i].Width);
				if (old != null)
				{
					old[i].Dispose();
				}
			}
		}

		public Pen this[int index]
		{
			get { return _Pens[index]; }
		}

		public void Dispose()
		{
			foreach (Pen pen in _Pens)
			{
				pen.Dispose();
			}
		}

		private int[] _ResourceIDs;
		private Pen[] _Pens;
	}
}
