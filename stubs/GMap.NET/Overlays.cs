// Stand-in for the overlays of the GMap.NET map library (namespaces GMap.NET.WindowsForms and
// GMap.NET.WindowsForms.Markers), which no package registry serves. An overlay keeps polygons and
// markers; the map that holds it draws them and is redrawn when they change.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;

namespace GMap.NET.WindowsForms
{
    public class GMapOverlay
    {
        private GMapControl control;

        public GMapOverlay(string id)
        {
            Id = id;
            Polygons.CollectionChanged += (s, e) => { foreach (var p in Polygons) p.Overlay = this; Invalidate(); };
            Markers.CollectionChanged += (s, e) => { foreach (var m in Markers) m.Overlay = this; Invalidate(); };
        }

        public string Id { get; }

        public ObservableCollection<GMapPolygon> Polygons { get; } = new ObservableCollection<GMapPolygon>();

        public ObservableCollection<GMapMarker> Markers { get; } = new ObservableCollection<GMapMarker>();

        /// <summary>The map showing this overlay, if any.</summary>
        internal GMapControl Control
        {
            get => control;
            set { control = value; Invalidate(); }
        }

        /// <summary>Removes every polygon and marker.</summary>
        public void Clear()
        {
            Polygons.Clear();
            Markers.Clear();
        }

        internal void Invalidate() => control?.Invalidate();
    }

    /// <summary>A filled polygon given by its corners.</summary>
    public class GMapPolygon : IDisposable
    {
        private Brush fill = new SolidBrush(Color.FromArgb(50, Color.Blue));
        private Pen stroke = new Pen(Color.Blue, 2);

        public GMapPolygon(List<PointLatLng> points, string name)
        {
            Points = points;
            Name = name;
        }

        public List<PointLatLng> Points { get; }

        public string Name { get; }

        public Brush Fill
        {
            get => fill;
            set { fill = value; Overlay?.Invalidate(); }
        }

        public Pen Stroke
        {
            get => stroke;
            set { stroke = value; Overlay?.Invalidate(); }
        }

        /// <summary>Whether the map reports the mouse entering, leaving and clicking it.</summary>
        public bool IsHitTestVisible { get; set; }

        internal GMapOverlay Overlay { get; set; }

        public void Dispose()
        {
            fill?.Dispose();
            stroke?.Dispose();
        }
    }

    public enum MarkerTooltipMode
    {
        OnMouseOver,
        Never,
        Always
    }

    /// <summary>A mark at one point of the map, with an optional text beside it.</summary>
    public abstract class GMapMarker : IDisposable
    {
        private bool isVisible = true;

        protected GMapMarker(PointLatLng position)
        {
            Position = position;
        }

        public PointLatLng Position { get; set; }

        public bool IsVisible
        {
            get => isVisible;
            set { isVisible = value; Overlay?.Invalidate(); }
        }

        public string ToolTipText { get; set; }

        public MarkerTooltipMode ToolTipMode { get; set; }

        internal GMapOverlay Overlay { get; set; }

        /// <summary>Draws the mark centred on the given point of the map.</summary>
        public abstract void OnRender(Graphics g, Point local);

        public virtual void Dispose()
        {
        }
    }
}

namespace GMap.NET.WindowsForms.Markers
{
    /// <summary>A red cross.</summary>
    public class GMarkerCross : GMapMarker
    {
        public GMarkerCross(PointLatLng p) : base(p)
        {
        }

        public override void OnRender(Graphics g, Point local)
        {
            using (var pen = new Pen(Color.Red, 1))
            {
                g.DrawLine(pen, local.X - 5, local.Y, local.X + 5, local.Y);
                g.DrawLine(pen, local.X, local.Y - 5, local.X, local.Y + 5);
            }
        }
    }
}
