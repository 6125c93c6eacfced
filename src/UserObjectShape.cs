/*
 * Draws a user object on the chart canvas and lets the canvas hit-test and move it. The object is
 * looked up by its Guid through SharedModuleManager on every access and is never held. While
 * editing, position changes stay in a local field until EndEdit writes them back through Move, and
 * location objects refuse both editing and moving. Draw takes pens and brushes from the
 * UserObjectResources set of the canvas's "UserObject" resource group and recolors chart icons
 * through ChartIcons. The two search classes match any shape of this type, or one with a given id.
 */
using System;
using System.Drawing;
using Torrimex.Navsuite.Common.UnitConversion;
using Torrimex.Navsuite.Geo;
using Torrimex.Navsuite.SharedLocalModules;
using Torrimex.Navsuite.SingletonManagement;
using Torrimex.Navsuite.UICanvas;
using Torrimex.Navsuite.UICanvas.InteractionHandlers;
using Torrimex.Navsuite.UICanvas.Layer;
using Torrimex.Navsuite.VoyageControl;

namespace Torrimex.Navsuite.SharedUI
{
	/// <summary>
	/// Draws icon
	/// </summary>
	public class UserObjectShape : IFeedbackShape
	{
		static public readonly Size DiamondSize = new Size(24, 24);
		public const int Radius = 12;
		public const int SelectionRadius = Radius * 2;
		public const float TriangleSize = 24;

		public UserObjectShape(Canvas canvas, Guid id)
		{
			_Canvas = canvas;
			_ID = id;
			_Group = canvas.ResourceGroupNumber("UserObject");
		}

		/// <summary>
		/// Access the associated UserObject
		/// </summary>
		/// <returns></returns>
		public UserObject GetUserObject()
		{
			return SharedModuleManager.UserObjectHandler.UserObject(_ID);
		}

		public Guid ID
		{
			get { return _ID; }
		}

		/// <summary>
		/// Make local position local to shape while editing
		/// </summary>
		public void BeginEdit()
		{
			if (IsLocation) return; // Don't edit the Location!
			// The snapshot is taken before _EditMode is set, so Position still reads the user
			// object here.
			_LocalPosition = Position;
			_EditMode = true;
		}

		/// <summary>
		/// Put local (uncommitted) position into official location
		/// </summary>
		public void EndEdit()
		{
			if (IsLocation) return; 
			// _EditMode is cleared before Position is assigned, so Move writes the local value to
			// the user object instead of back into the local field.
			_EditMode = false;
			Position = _LocalPosition;
		}

		public bool EditMode
		{
			get { return _EditMode; }
		}

        public bool IsWaypoint
        {
	        // Objects without the HasPosition flag count as waypoints, and Draw gives them no
	        // triangle symbol.
	        get { return !GetUserObject().AllOf(UserObjectFlags.HasPosition); }
        }

        public bool IsLocation
        {
            get { return GetUserObject().AllOf(UserObjectFlags.IsLocation); }
        }

        public override string ToString()
        {
            return String.Format("UOShape({0}, editing={1})", _ID.ToString().ToUpper(), _EditMode);
        }
		#region IFeedbackShape

        public HighlightMode Highlight
		{
			get { return _Highlight; }
			set
			{
				_Highlight = value;
			}
		}
		

		#region IShape Members
		
		public bool Contains(IGlobeContext g, GlobePoint pos)
		{
			// While editing, the hit test uses a 25-pixel circle around the uncommitted position
			// and ignores any geometry.
			if (_EditMode)
			{
                Point devP = g.ToDev(pos);
                return g.InCircle(_LocalPosition, 25, devP);
			}

			UserObject uo = this.GetUserObject();
			if (uo == null) return false;
			IGeometry geometry = uo.Geometry;
			// An object with geometry is hit only inside that geometry; others use the same
			// 25-pixel circle around the committed position.
			if (geometry != null)
			{
				return uo.Contains(pos);
			}

            Point p = g.ToDev(pos);
            return g.InCircle(uo.Position, 25, p);
        }

		public void OnRemove()
		{
		}

		public string Label
		{
			get { return null; }
			set {} // No tooltips
		}
		
        public void Move(GlobePoint pos)
		{
            if (IsLocation) return;

			if (_EditMode)
			{
				_LocalPosition = pos;								
			}
			else
			{
				GetUserObject().Position = pos;
			}
		}

		public GlobePoint Position
		{
			get
			{
				if (_EditMode)
				{
					return _LocalPosition;
				}

				UserObject uo = this.GetUserObject();
				if (uo != null)
				{
					return uo.Position;
				}

				// If the object can no longer be found, the last local position is returned, which
				// is the field's default value if editing never began.
				return _LocalPosition;
			}
			set { Move(value); }
		}

		public virtual void Draw(IGlobeContext g)
		{
			// Settings are saved before any pen or brush change and restored in finally, so the
			// early return and any exception still leave the context as it was.
			IGraphicsSettings s = g.Save();
            try
            {
                UserObjectResources r = UserObjectResources.Instance(_Group);
				UserObject uo = this.GetUserObject();
				if (uo == null)
				{
					return;
				}

				GlobePoint pos = Position;
				// Each warning zone is moved to the shape's position before it is drawn, so the
				// zones follow the object even while it is dragged in edit mode.
				if (uo.WarningZones != null)
				{
					UOColorEnum p, b;
					if (uo.OneOf(UserObjectFlags.IsAnchorPoint))
					{
						p = uo.Warn ? UOColorEnum.AnchorLines : UOColorEnum.AnchorAlarmLines; // Pen
						b = uo.Warn ? UOColorEnum.AnchorArea : UOColorEnum.AnchorAlarmArea; // Brush
					}
					else
					{
						p = uo.Warn ? UOColorEnum.WarningAlarmLines : UOColorEnum.WarningLines;
						b = uo.Warn ? UOColorEnum.WarningAlarmArea : UOColorEnum.WarningArea;
					}
					
					g.Pen = r.GetSharedPen(p);
					g.Brush = r.GetSharedBrush(b);
					foreach (IGeometry geo in uo.WarningZones)
					{
						geo.Position = pos;
						geo.Draw(g);
					}
				}

				// Edited takes precedence over selected; a shape that is neither keeps the plain
				// line pen and gets no selection circle below.
				UOColorEnum shapeSelectionColor = SharedModuleManager.SelectionHandler.Edited == _ID ? UOColorEnum.Edited :
					SharedModuleManager.SelectionHandler.SelectedWaypoint == _ID ? UOColorEnum.Selected : UOColorEnum.GeometryLines;
				g.Pen = r.GetSharedPen(shapeSelectionColor);

				if (uo.ColorID == 0)
				{
                    g.Brush = r.GetSharedBrush(UOColorEnum.GeometryArea);
				}
				else
				{
				    // ColorID 1 to 6 maps onto the icon brushes, e.g. 3 gives IconBlue + 2, which
				    // is IconRed; 0 uses the plain area brush.
				    g.Brush = r.GetSharedBrush(UOColorEnum.IconBlue + uo.ColorID - 1);
				}
							
				// At most one symbol is drawn, in this order of precedence: the object's own
				// geometry, a chart icon, a diamond for locations, a triangle for other positioned
				// objects.
				if (uo.Geometry != null)
				{
					// Use local geometry
					uo.Geometry.Draw(g);
				}
				else if (uo.ImageID != null)
				{
					// The icon color comes from the brush just chosen, so this cast needs that
					// brush to be a SolidBrush.
					Color c = ((SolidBrush)g.Brush).Color;
					Image icon = ChartIcons.Instance.Get(uo.ImageID, c);
					if (icon != null)
					{
						g.DrawImage(pos, icon);
					}
					g.Brush = null;
				}
                else if(IsLocation)  
                {
                    g.DrawSymbol(new PolygonFactory(g).Diamond(pos, DiamondSize));
                }
				else if (!IsWaypoint)
				{
				    g.DrawSymbol(new PolygonFactory(g).Triangle(pos, TriangleSize));
				}

				if (shapeSelectionColor != UOColorEnum.GeometryLines)
				{
                    g.DrawCircle(pos, Radius);
				}


				// Labels sit on four sides of the position, offset by Radius: name (0, -12), notes
				// (0, +12), depth (-12, 0) and temperature (+12, 0), so they do not overlap.
				if (uo.AllOf(UserObjectFlags.HasName))
				{
                    g.Brush = r.GetSharedBrush(UOColorEnum.NameText);
                    g.DrawText(pos, uo.Name, 0, -Radius);
				}

				if (uo.AllOf(UserObjectFlags.HasNote))
				{
					if (uo.Notes != null)
					{
						g.Brush = r.GetSharedBrush(UOColorEnum.NameText);
						g.DrawText(pos, uo.Notes, 0, +Radius);
					}
				}

				if (uo.AllOf(UserObjectFlags.HasDepth))
				{
					Depth d = uo.Depth;
					// A depth of zero or less is treated as no reading and is not drawn.
					if (d.InMeters > 0.0)
					{
					    string str = String.Format(NauticalFormatProvider.Instance,
					        "{0:ns.Depth.+u[0.0]}", uo.Depth.InMeters);

					    g.Brush = r.GetSharedBrush(UOColorEnum.MeasurementsText);
					    g.DrawText(pos, str, -Radius, 0);
					}
				}

				if (uo.AllOf(UserObjectFlags.HasTemperature))
				{
					Temperature t = uo.WaterTemperature;
					if (!t.IsUnknown())
					{
						string str = String.Format(NauticalFormatProvider.Instance,
							"{0:ns.Temperature.+u[0]}", uo.WaterTemperature.InCelsius);
						
						g.Brush = r.GetSharedBrush(UOColorEnum.MeasurementsText);
						g.DrawText(pos, str, +Radius, 0);
					}
				}
			}
			finally
			{
				g.Restore(s);	
			}
		}
		
		#endregion
		
		#endregion

		#region Private

		private HighlightMode _Highlight;
		private Guid _ID;
		private Canvas _Canvas;
		private GlobePoint _LocalPosition;
		private bool _EditMode;
		private int _Group;
	    #endregion
	}

    public class UserObjectShapeSearch : ISearch
    {
        #region ISearch Members

        public bool Match(IShape shape)
        {
            return shape is UserObjectShape;
        }

        #endregion
    }

    public class SearchByUserObjectID : ISearch
    {
        public SearchByUserObjectID(Guid id)
        {
            _ID = id;
        }

        #region ISearch Members

        public bool Match(IShape shape)
        {
            UserObjectShape uos = shape as UserObjectShape;
            if (uos == null) return false;
            return _ID == uos.ID;
        }

        #endregion

        private Guid _ID;
    }
}
