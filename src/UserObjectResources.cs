/*
 * Holds two fixed sets of shared drawing resources, one for each of resource groups 0 and 1, which
 * the static constructor builds once with their own brush, pen and icon color ids. Callers pick a
 * set with Instance(group) and fetch brushes and pens by UOColorEnum value. Brush and pen members
 * index two separate arrays. SetPalette rebuilds a set's brushes and pens in place, and Dispose
 * releases them.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Torrimex.Navsuite.UICanvas;
using System.Drawing;
using Torrimex.Navsuite.SingletonManagement;

namespace Torrimex.Navsuite.SharedUI
{
	/// <summary>
	/// Status provides the user access to resources that are shared by all
	/// </summary>
    public class UserObjectResources : IDisposable
	{
	    #region Singleton management

	    /// <exclude/>
	    [SingletonConstructor]
	    static UserObjectResources()
	    {
	        SingletonRegistry.SetInstantiationState(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType,
	                                                InstantiationState.Constructing);
	        _Instance = new UserObjectResources[2];
	        _Instance[0] = new UserObjectResources(0);
            _Instance[1] = new UserObjectResources(1);
	        SingletonRegistry.SetInstantiationState(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType,
	                                                InstantiationState.Constructed);
	    }

        /// <summary>
        /// Only groups 0 and 1 exist; any other value throws IndexOutOfRangeException.
        /// </summary>
        public static UserObjectResources Instance(int group)
        {
            return _Instance[group];
        }

        #endregion


		#region Construction

	    private UserObjectResources(int group)
	    {
            _IconColors = group == 0 ?
                new int[] { 133, 134, 135, 136, 137, 138 } :
                new int[] { 1, 0, 2, 2, 5, 36 };

            // Each array has one slot per brush member of UOColorEnum, from GeometryArea at 0 to
            // IconGray at 14; the loop below fills the trailing zeros.
            int[] resourceID = group == 0 ?
                new int[] { 121, 122, 123, 124, 125, 126, 127, 158, 159, 0, 0, 0, 0, 0, 0 } :
                new int[] { 36, 37, 38, 39, 39, 39, 39, 40, 41, 0, 0, 0, 0, 0, 0 };

            for (int i = 0; i < _IconColors.Length; i++)
            {
                // IconBlue is 9, so the six icon color ids land in slots 9 to 14, e.g. in group 1
                // slot 11 (IconRed) gets 2.
                resourceID[i + (int) UOColorEnum.IconBlue] = _IconColors[i];
            }

            _BrushSet = new BrushSet(resourceID);
            _BrushSet.CreateBrushes();

            // Seven ids, one per pen member from GeometryLines at 0 to AnchorAlarmLines at 6; both
            // groups use the same ids.
            resourceID = group == 0 ?
                new int[] { 128, 129, 130, 106, 98, 160, 161 } :
                new int[] {128, 129, 130, 106, 98, 160, 161 };

            _PenSet = new PenSet(resourceID);
            _PenSet.CreatePens();
            // These widths are set only here; CreatePens keeps them when SetPalette recreates
            // the pens.
            _PenSet[(int)UOColorEnum.GeometryLines].Width = 2.0F;
            _PenSet[(int)UOColorEnum.Selected].Width = 2.0F;
            _PenSet[(int)UOColorEnum.Edited].Width = 2.0F;
	    }

	    #endregion

        #region Color info

        public Brush GetSharedBrush(UOColorEnum i)
        {
            return _BrushSet[(int)i];
        }
        
        public Pen GetSharedPen(UOColorEnum i)
        {
            return _PenSet[(int)i];
        }

        public Color GetColor(byte colorID)
        {
            // colorID counts from 1 and reads the same ids that were placed in the icon brush
            // slots: 1 reads the IconBlue id and 6 the IconGray id; 0 would index -1 and throw.
            return Palette.GetColor(_IconColors[colorID - 1]);
        }

        #endregion

		#region Palette

		public void SetPalette()
		{
			_PenSet.CreatePens();
			_BrushSet.CreateBrushes();
		}

		#endregion
		
		#region Disposal
		
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);			
		}
		
		private void Dispose(bool appCall)
		{
			if (!_Disposed)
			{
				SingletonRegistry.SetInstantiationState(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType, InstantiationState.Disposing);
				// The brush and pen sets are released only on an explicit Dispose call; with
				// appCall false the object is just marked disposed.
				if (appCall)
				{
					 _BrushSet.Dispose();
					 _PenSet.Dispose();
					 _BrushSet = null;
					 _PenSet = null;
				}
				_Disposed = true;
			}
		}
		
		private bool _Disposed = false;
		static private UserObjectResources[] _Instance;

		#endregion

		private BrushSet _BrushSet;
		private PenSet _PenSet;
        private int[] _IconColors;
	}


	/// <summary>
	/// List of canvas colors
	/// </summary>
	[Obfuscation(Feature="renaming")]
	public enum UOColorEnum
	{
		GeometryArea,
		WarningArea,
		WarningAlarmArea,
		NameText,
		NotesText,
		MeasurementsText,
		OtherText,
		AnchorArea,
		AnchorAlarmArea,
		IconBlue,
		IconGreen,
		IconRed,
		IconPurple,
		IconYellow,
		IconGray,

		/// <summary>
		/// Pen members restart at 0, so they share numbers with brush members (GeometryLines equals
		/// GeometryArea); pass each kind only to its own getter.
		/// </summary>
		GeometryLines = 0,
		WarningLines,
		WarningAlarmLines,
		Selected,
		Edited,
		AnchorLines,
		AnchorAlarmLines
	}
}	
