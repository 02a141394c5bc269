// Stand-in for the map control of the GMap.NET map library (GMap.NET.WindowsForms.GMapControl),
// which no package registry serves. A plain control that keeps a centre position, a zoom level
// and its overlays, and draws them on empty tiles in the Web Mercator projection: the left button
// drags the map, the right button (or Alt with the left, unless DisableAltForSelection) selects
// an area; the mouse entering, leaving or clicking a polygon is reported. Places are found by
// coordinates ("41.9, 12.5") or by a city or country name of the system time-zone table.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GMap.NET.MapProviders;

namespace GMap.NET.WindowsForms
{
    /// <summary>
    /// Imitates the GMap.NET map control without any tiles. It keeps a centre and a zoom, projects
    /// overlay polygons and markers through Web Mercator onto empty tiles, turns mouse drags into
    /// panning or area selection, reports when the pointer enters, leaves or clicks a polygon, and
    /// finds places offline.
    /// </summary>
    public delegate void PolygonClick(GMapPolygon item, MouseEventArgs e);

    public delegate void PolygonEnter(GMapPolygon item);

    public delegate void PolygonLeave(GMapPolygon item);

    public delegate void SelectionChange(RectLatLng Selection, bool ZoomToFit);

    public enum HelperLineOptions
    {
        DontShow,
        ShowAlways,
        ShowOnModifierKey
    }

    public enum ScaleModes
    {
        Integer,
        ScaleUp,
        ScaleDown,
        Dynamic
    }

    public class GMapControl : UserControl
    {
        private const int TileSize = 256;
        private const string ZoneTable = "/usr/share/zoneinfo/zone.tab";

        private PointLatLng position;
        private double zoom;
        private Point? dragStart;
        private PointLatLng dragStartPosition;
        private Point? selectionStart;
        private Point selectionEnd;
        private bool mouseMoved;
        private GMapPolygon hovered;

        public GMapControl()
        {
            DoubleBuffered = true;
            Overlays.CollectionChanged += (s, e) =>
            {
                foreach (var overlay in Overlays) overlay.Control = this;
                if (e.OldItems != null)
                    foreach (GMapOverlay overlay in e.OldItems)
                        if (!Overlays.Contains(overlay)) overlay.Control = null;
                Invalidate();
            };
        }

        public ObservableCollection<GMapOverlay> Overlays { get; } = new ObservableCollection<GMapOverlay>();

        public GMaps Manager => GMaps.Instance;

        /// <summary>
        /// The provider is only stored; this stub never loads imagery from it, unlike GMap.NET,
        /// which fetches tiles from the map provider.
        /// </summary>
        public GMapProvider MapProvider { get; set; }

        /// <summary>Centre of the map.</summary>
        public PointLatLng Position
        {
            get => position;
            set { position = value; Invalidate(); }
        }

        public int MinZoom { get; set; }

        public int MaxZoom { get; set; } = 30;

        /// <summary>Zoom level: at level z the world is 256 * 2^z pixels wide. Kept between
        /// MinZoom and MaxZoom.</summary>
        public double Zoom
        {
            get => zoom;
            set { zoom = Math.Max(MinZoom, Math.Min(MaxZoom, value)); Invalidate(); }
        }

        /// <summary>The selected area; setting it does not raise OnSelectionChange.</summary>
        public RectLatLng SelectedArea { get; set; }

        public Color SelectedAreaFillColor { get; set; } = Color.FromArgb(33, Color.RoyalBlue);

        public bool CanDragMap { get; set; } = true;

        public MouseButtons DragButton { get; set; } = MouseButtons.Right;

        public bool DisableAltForSelection { get; set; }

        public bool PolygonsEnabled { get; set; } = true;

        public bool MarkersEnabled { get; set; } = true;

        public bool RoutesEnabled { get; set; } = true;

        public bool ShowCenter { get; set; } = true;

        public bool ShowTileGridLines { get; set; }

        public Color EmptyMapBackground { get; set; } = Color.WhiteSmoke;

        public Color EmptyTileColor { get; set; } = Color.Navy;

        public Pen EmptyTileBorders { get; set; } = new Pen(Color.White, 1);

        public string EmptyTileText { get; set; } = "We are sorry, but we don't\nhave imagery at this zoom\nlevel for this region.";

        public bool FillEmptyTiles { get; set; } = true;

        /// <summary>
        /// Bearing, GrayScaleMode, NegativeMode and ShowTileGridLines are only stored here, unlike
        /// GMap.NET, which rotates, recolours or grids the drawn map.
        /// </summary>
        public float Bearing { get; set; }

        public bool GrayScaleMode { get; set; }

        public bool NegativeMode { get; set; }

        public HelperLineOptions HelperLineOption { get; set; }

        public int LevelsKeepInMemmory { get; set; }

        public bool MapScaleInfoEnabled { get; set; }

        /// <summary>
        /// This stub does not override wheel handling, so the wheel never zooms, unlike GMap.NET,
        /// which zooms on the wheel when this is enabled.
        /// </summary>
        public bool MouseWheelZoomEnabled { get; set; } = true;

        public MouseWheelZoomType MouseWheelZoomType { get; set; }

        public int RetryLoadTile { get; set; }

        public ScaleModes ScaleMode { get; set; }

        public event PolygonClick OnPolygonClick;

        public event PolygonEnter OnPolygonEnter;

        public event PolygonLeave OnPolygonLeave;

        public event SelectionChange OnSelectionChange;

        /// <summary>Centres the map on the place named by keywords: "latitude, longitude" in
        /// degrees, or a city or a country (in English or in its own language) of the system
        /// time-zone table, whose main city is taken.</summary>
        public GeoCoderStatusCode SetPositionByKeywords(string keys)
        {
            // Unlike GMap.NET, which asks the provider's online geocoder, this stub parses
            // coordinates or reads the local time-zone table, and gives G_GEO_SERVER_ERROR when
            // that table is absent.
            if (string.IsNullOrWhiteSpace(keys)) return GeoCoderStatusCode.G_GEO_MISSING_QUERY;

            var parts = keys.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries).Select(p => p.Trim()).ToArray();
            if (parts.Length == 2
                && double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var lat)
                && double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var lng)
                && Math.Abs(lat) <= 90 && Math.Abs(lng) <= 180)
            {
                Position = new PointLatLng(lat, lng);
                return GeoCoderStatusCode.G_GEO_SUCCESS;
            }

            if (!File.Exists(ZoneTable)) return GeoCoderStatusCode.G_GEO_SERVER_ERROR;
            var zones = File.ReadAllLines(ZoneTable)
                .Where(line => !line.StartsWith("#"))
                .Select(line => line.Split('\t'))
                .Where(f => f.Length >= 3)
                .ToList();

            // A city first, in the order written; then a country, by its main (first) zone.
            foreach (var part in parts)
            {
                var city = zones.FirstOrDefault(f => string.Equals(f[2].Substring(f[2].LastIndexOf('/') + 1).Replace('_', ' '), part, StringComparison.OrdinalIgnoreCase));
                if (city != null) return SetPosition(city[1]);
            }
            var regions = CultureInfo.GetCultures(CultureTypes.SpecificCultures)
                .Select(c => { try { return new RegionInfo(c.Name); } catch (ArgumentException) { return null; } })
                .Where(r => r != null)
                .ToList();
            foreach (var part in parts)
            {
                var region = regions.FirstOrDefault(r => new[] { r.EnglishName, r.NativeName, r.DisplayName }.Any(n => string.Equals(n, part, StringComparison.OrdinalIgnoreCase)));
                var country = region == null ? null : zones.FirstOrDefault(f => f[0] == region.TwoLetterISORegionName);
                if (country != null) return SetPosition(country[1]);
            }
            return GeoCoderStatusCode.G_GEO_UNKNOWN_ADDRESS;
        }

        /// <summary>Takes a position written as in the time-zone table: ±DDMM±DDDMM[SS].</summary>
        private GeoCoderStatusCode SetPosition(string iso6709)
        {
            int split = iso6709.IndexOfAny(new[] { '+', '-' }, 1);
            Position = new PointLatLng(ParseDegrees(iso6709.Substring(0, split), 2), ParseDegrees(iso6709.Substring(split), 3));
            return GeoCoderStatusCode.G_GEO_SUCCESS;
        }

        private static double ParseDegrees(string text, int degreeDigits)
        {
            double value = int.Parse(text.Substring(1, degreeDigits)) + int.Parse(text.Substring(1 + degreeDigits, 2)) / 60.0;
            if (text.Length > 3 + degreeDigits) value += int.Parse(text.Substring(3 + degreeDigits, 2)) / 3600.0;
            return text[0] == '-' ? -value : value;
        }

        #region Projection

        private double WorldSize => TileSize * Math.Pow(2, Zoom);

        /// <summary>Web Mercator: the point's position in the whole world at the current zoom.</summary>
        private PointF ToWorld(PointLatLng p)
        {
            double lat = Math.Max(-85.05112878, Math.Min(85.05112878, p.Lat)) * Math.PI / 180;
            double x = (p.Lng + 180) / 360 * WorldSize;
            double y = (1 - Math.Log(Math.Tan(lat) + 1 / Math.Cos(lat)) / Math.PI) / 2 * WorldSize;
            return new PointF((float)x, (float)y);
        }

        private PointLatLng FromWorld(double x, double y)
        {
            double lng = x / WorldSize * 360 - 180;
            double lat = Math.Atan(Math.Sinh(Math.PI * (1 - 2 * y / WorldSize))) * 180 / Math.PI;
            return new PointLatLng(lat, lng);
        }

        /// <summary>The point's position on this control.</summary>
        public Point FromLatLngToLocal(PointLatLng p)
        {
            PointF world = ToWorld(p), centre = ToWorld(Position);
            return new Point((int)Math.Round(world.X - centre.X + Width / 2.0), (int)Math.Round(world.Y - centre.Y + Height / 2.0));
        }

        public PointLatLng FromLocalToLatLng(int x, int y)
        {
            PointF centre = ToWorld(Position);
            return FromWorld(centre.X + x - Width / 2.0, centre.Y + y - Height / 2.0);
        }

        #endregion

        #region Drawing

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.Clear(EmptyMapBackground);
            if (FillEmptyTiles) DrawEmptyTiles(g);

            g.SmoothingMode = SmoothingMode.AntiAlias;
            foreach (GMapOverlay overlay in Overlays.ToList())
            {
                if (PolygonsEnabled)
                    foreach (GMapPolygon polygon in overlay.Polygons.ToList())
                    {
                        if (polygon.Points.Count < 2) continue;
                        using (var path = PathOf(polygon))
                        {
                            if (polygon.Fill != null) g.FillPath(polygon.Fill, path);
                            if (polygon.Stroke != null) g.DrawPath(polygon.Stroke, path);
                        }
                    }
                if (MarkersEnabled)
                    foreach (GMapMarker marker in overlay.Markers.ToList().Where(m => m.IsVisible))
                    {
                        Point local = FromLatLngToLocal(marker.Position);
                        marker.OnRender(g, local);
                        // Only Always tooltips are drawn; OnMouseOver tooltips never appear here,
                        // unlike GMap.NET, which shows them while the pointer is over the marker.
                        if (marker.ToolTipMode == MarkerTooltipMode.Always && !string.IsNullOrEmpty(marker.ToolTipText))
                            DrawToolTip(g, marker.ToolTipText, local);
                    }
            }

            // Only the rectangle being dragged is drawn; once set, SelectedArea is not painted,
            // unlike GMap.NET, which keeps filling the selected area.
            if (selectionStart.HasValue)
            {
                var rect = Rectangle.FromLTRB(Math.Min(selectionStart.Value.X, selectionEnd.X), Math.Min(selectionStart.Value.Y, selectionEnd.Y),
                                              Math.Max(selectionStart.Value.X, selectionEnd.X), Math.Max(selectionStart.Value.Y, selectionEnd.Y));
                using (var brush = new SolidBrush(Color.FromArgb(80, SelectedAreaFillColor)))
                    g.FillRectangle(brush, rect);
                g.DrawRectangle(Pens.RoyalBlue, rect);
            }

            if (ShowCenter)
            {
                g.DrawLine(Pens.Red, Width / 2 - 5, Height / 2, Width / 2 + 5, Height / 2);
                g.DrawLine(Pens.Red, Width / 2, Height / 2 - 5, Width / 2, Height / 2 + 5);
            }
        }

        private void DrawEmptyTiles(Graphics g)
        {
            PointF centre = ToWorld(Position);
            double left = centre.X - Width / 2.0, top = centre.Y - Height / 2.0;
            using (var brush = new SolidBrush(EmptyTileColor))
            using (var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                for (double ty = Math.Floor(top / TileSize) * TileSize; ty < top + Height; ty += TileSize)
                    for (double tx = Math.Floor(left / TileSize) * TileSize; tx < left + Width; tx += TileSize)
                    {
                        var tile = new Rectangle((int)(tx - left), (int)(ty - top), TileSize, TileSize);
                        g.FillRectangle(brush, tile);
                        if (EmptyTileBorders != null) g.DrawRectangle(EmptyTileBorders, tile);
                        if (!string.IsNullOrEmpty(EmptyTileText)) g.DrawString(EmptyTileText, Font, Brushes.Gray, tile, format);
                    }
        }

        private void DrawToolTip(Graphics g, string text, Point local)
        {
            SizeF size = g.MeasureString(text, Font);
            var box = new RectangleF(local.X + 8, local.Y - size.Height / 2, size.Width + 6, size.Height + 4);
            g.FillRectangle(Brushes.White, box);
            g.DrawRectangle(Pens.Gray, box.X, box.Y, box.Width, box.Height);
            g.DrawString(text, Font, Brushes.Black, box.X + 3, box.Y + 2);
        }

        private GraphicsPath PathOf(GMapPolygon polygon)
        {
            var path = new GraphicsPath();
            path.AddPolygon(polygon.Points.Select(FromLatLngToLocal).ToArray());
            return path;
        }

        #endregion

        #region Mouse

        private GMapPolygon PolygonAt(Point p)
        {
            if (!PolygonsEnabled) return null;
            foreach (GMapOverlay overlay in Overlays.Reverse())
                foreach (GMapPolygon polygon in overlay.Polygons.Reverse().Where(x => x.IsHitTestVisible && x.Points.Count > 2))
                    using (var path = PathOf(polygon))
                        if (path.IsVisible(p)) return polygon;
            return null;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            mouseMoved = false;
            if (e.Button == DragButton && CanDragMap && !(DragButton == MouseButtons.Left && ModifierKeys == Keys.Alt && !DisableAltForSelection))
            {
                dragStart = e.Location;
                dragStartPosition = Position;
            }
            else if (e.Button != MouseButtons.None && (DisableAltForSelection || ModifierKeys == Keys.Alt))
            {
                selectionStart = selectionEnd = e.Location;
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (dragStart.HasValue)
            {
                mouseMoved |= e.Location != dragStart.Value;
                PointF centre = ToWorld(dragStartPosition);
                Position = FromWorld(centre.X - (e.X - dragStart.Value.X), centre.Y - (e.Y - dragStart.Value.Y));
            }
            else if (selectionStart.HasValue)
            {
                mouseMoved |= e.Location != selectionStart.Value;
                selectionEnd = e.Location;
                Invalidate();
            }
            else
            {
                GMapPolygon over = PolygonAt(e.Location);
                if (over != hovered)
                {
                    if (hovered != null) OnPolygonLeave?.Invoke(hovered);
                    hovered = over;
                    if (over != null) OnPolygonEnter?.Invoke(over);
                }
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (selectionStart.HasValue)
            {
                Point start = selectionStart.Value;
                selectionStart = null;
                Invalidate();
                if (start != e.Location)
                {
                    PointLatLng a = FromLocalToLatLng(Math.Min(start.X, e.X), Math.Min(start.Y, e.Y));
                    PointLatLng b = FromLocalToLatLng(Math.Max(start.X, e.X), Math.Max(start.Y, e.Y));
                    SelectedArea = new RectLatLng(a.Lat, a.Lng, b.Lng - a.Lng, a.Lat - b.Lat);
                    OnSelectionChange?.Invoke(SelectedArea, false);
                }
            }
            dragStart = null;
            base.OnMouseUp(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            if (!mouseMoved)
            {
                GMapPolygon polygon = PolygonAt(e.Location);
                if (polygon != null) OnPolygonClick?.Invoke(polygon, e);
            }
            base.OnMouseClick(e);
        }

        #endregion
    }
}
