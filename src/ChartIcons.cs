/*
 * Loads every .bmp chart icon from the configured icon folder when the single static instance is
 * built, turning white pixels transparent, and hands out icons by case-insensitive name. Get
 * returns the loaded base image for black requests; for other colors it makes a copy whose black
 * pixels take the requested color and caches that copy by name and color, so later requests reuse
 * it.
 */
using System;
using Torrimex.Navsuite.Common;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using Torrimex.Navsuite.SingletonManagement;

namespace Torrimex.Navsuite.SharedUI
{
	public class ChartIcons
	{
		#region Singleton management
		
		static private ChartIcons _Instance;
		
		/// <exclude/>
		[SingletonConstructor]
		static ChartIcons()
		{
			SingletonRegistry.SetInstantiationState(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType, InstantiationState.Constructing);
			_Instance = new ChartIcons();
			SingletonRegistry.SetInstantiationState(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType, InstantiationState.Constructed);
		}

		static public ChartIcons Instance
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return _Instance; }
		}

		#endregion
		
		#region Construction
		
		private ChartIcons()
        {
            // Only .bmp files are read; a file that fails to load is skipped silently, so its name
            // is simply absent and Get returns null for it.
            string[] files = Directory.GetFiles(AppSettingsHelper.ChartIconLocation, "*.bmp");
            _BaseImages = new SortedDictionary<string, Image>();
            foreach (string file in files)
            {
                try
                {
                    Bitmap bmp = new Bitmap(file);
                    bmp.MakeTransparent(Color.White);
                    // Names are lowercased here and in Get, so lookups ignore case; two files
                    // whose names differ only in case share one key, and the later one read
                    // replaces the earlier.
                    string key = Path.GetFileNameWithoutExtension(file).ToLower();
                    _BaseImages[key] = bmp;
                }
                catch
                {
                    // ignore failed icons
                }
            }
            _Cache = new Dictionary<string, Image>();
        }
		
		#endregion

        #region Icon access

        /// <summary>
        /// Return icons.
        /// </summary>
        public KeyValuePair<string, Image>[] GetChartIconInfoArray()
        {
            KeyValuePair<string, Image>[] pairs = new KeyValuePair<string, Image>[_BaseImages.Count];
            _BaseImages.CopyTo(pairs, 0);
            return pairs;
        }

        public Image Get(string key, Color color)
        {
            key = key.ToLower();

            // Only the RGB bits are checked, so black with any alpha returns the base image itself
            // without caching; e.g. Color.Black (ARGB 0xFF000000) masks to 0.
            if ((color.ToArgb() & 0xFFFFFF) == 0)
            {
                // black
                Image i;
                _BaseImages.TryGetValue(key, out i);
                return i;
            }

            // The cache key joins the lowercase name and the signed ARGB value in decimal, e.g.
            // name "flag" with Color.Blue (0xFF0000FF) gives "flag-16776961".
            string cacheKey = key + color.ToArgb().ToString();
            Image image;
            if (_Cache.TryGetValue(cacheKey, out image))
            {
                // previously cached color
                return image;
            }

            // Create a new color version
            Image baseImage;
            if (!_BaseImages.TryGetValue(key, out baseImage))
            {
                return null;
            }

            // The copy is drawn onto itself through a remap table that turns exact black into the
            // requested color; pixels of other colors are left unchanged.
            Bitmap bitmap = new Bitmap(baseImage);
            Graphics g = Graphics.FromImage(bitmap);

            ColorMap[] colorMap = new ColorMap[1];
            colorMap[0] = new ColorMap();
            colorMap[0].OldColor = Color.Black;
            colorMap[0].NewColor = color;
            ImageAttributes attr = new ImageAttributes();
            attr.SetRemapTable(colorMap);
            g.DrawImage(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height), 
                            0, 0, bitmap.Width, bitmap.Height, GraphicsUnit.Pixel, attr);
            g.Dispose();
            attr.Dispose();
            _Cache[cacheKey] = bitmap;
            return bitmap;
        }
		
		private Dictionary<string, Image> _Cache;

		private SortedDictionary<string, Image> _BaseImages;
		
		#endregion
	}
}
