/*
 * Lets the user draw up to five rectangular geofence areas on a GMap.NET map, each paired with an
 * outer rectangle pushed out by a configured distance, and exposes them as one 160-byte value. A
 * drag selection, or corners typed into the manual panel, goes through map_OnSelectionChange,
 * which checks the side lengths, shows the pending inner polygon and calls GenerateOuterFence for
 * the outer one. A save event from one of the five area controls then copies that pending pair
 * into the InnerAreas and OuterAreas slots for the control's ID, stores the corners in the control
 * and draws them. Setting Value runs the other way: each area control takes its 32 bytes and
 * ReloadPolygons redraws from the stored coordinates. After every save or delete,
 * ReorderAllAreaExtension groups overlapping areas so that each group shares one colour, while the
 * slider pins the map zoom and the provider combo picks the tiles and the stroke palette.
 */
using System;
using System.Collections.Generic;
using System.Device.Location;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using talribex.logger;
using talribex.personal.Internationalization;
using talribex.personal.Properties;
using talribex.T_controls;
using talribex.T_tools;
using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using MetroFramework.Controls;

namespace talribex.personal.Controls
{
    public partial class GeofenceControl : MetroUserControl, iResettable, iLockable
    {
        #region Constant and Readonly
        private const int FENCETOLLERANCE = 1;
        /// <summary>
        /// Pen width used for every polygon outline this control creates, both the pending
        /// selection and the saved areas.
        /// </summary>
        private const int STROKE = 2;

        /// <summary>
        /// Holds the saved inner polygons together with one hidden cross marker per polygon, added
        /// and removed in pairs so that polygon i and marker i always belong to the same area.
        /// </summary>
        private readonly GMapOverlay geofenceInnerOverlay = new GMapOverlay("geofenceInner");
        /// <summary>
        /// Receives the outer polygons and their markers whether or not it is attached to the map;
        /// SHOW_OUTER_FENCE only decides whether it is in map.Overlays.
        /// </summary>
        private readonly GMapOverlay geofenceOuterOverlay = new GMapOverlay("geofenceOuter");
        /// <summary>
        /// One slot per area control, indexed by the control's ID (0 to 4 in the designer); a null
        /// slot means that area has nothing drawn.
        /// </summary>
        private readonly GMapPolygon[] InnerAreas = new GMapPolygon[5];
        /// <summary>
        /// Fill colours and area-control colours, indexed by ID in DrawArea and by VirtualID once
        /// areas are grouped; the fill never switches to the satellite palette.
        /// </summary>
        private readonly Color[] NORMAL_POLYGON_COLOR = new Color[] { Color.Red, Color.Blue, Color.BlueViolet, Color.DarkGreen, Color.DarkOrange };
        /// <summary>
        /// Parallel to InnerAreas: slot i holds the outer rectangle saved together with inner slot
        /// i.
        /// </summary>
        private readonly GMapPolygon[] OuterAreas = new GMapPolygon[5];
        /// <summary>
        /// Stroke palette chosen by the provider combo for satellite and hybrid tiles, with the
        /// same index order as NORMAL_POLYGON_COLOR.
        /// </summary>
        private readonly Color[] SATELLITE_POLYGON_COLOR = new Color[] { Color.LightCoral, Color.LightSkyBlue, Color.Violet, Color.GreenYellow, Color.Yellow };
        private readonly Color SELECTED_POLYGON_COLOR = Color.Gray;
        private readonly Color SELECTED_POLYGON_COLOR_OUTERFENCE = Color.Red;
        private readonly Color SELECTION_STROKE = Color.FromArgb(96, 96, 223);
        /// <summary>
        /// Shows only the pending, unsaved selection pair; it is emptied when an area is saved or
        /// when the user right-clicks without dragging.
        /// </summary>
        private readonly GMapOverlay selectionOverlay = new GMapOverlay("selection");
        #endregion
        /// <summary>
        /// Copy of the last accepted selection, kept because map.SelectedArea is reset to an empty
        /// rectangle straight after it is read.
        /// </summary>
        private RectLatLng lastSelectedArea;
        /// <summary>
        /// Stroke palette currently in use, either NORMAL_POLYGON_COLOR or SATELLITE_POLYGON_COLOR.
        /// </summary>
        private Color[] polyColor;
        /// <summary>
        /// Pending inner rectangle with corners in the order top-left, top-right, bottom-right,
        /// bottom-left; the save handler reads indexes 0 and 2 as the opposite corners.
        /// </summary>
        private GMapPolygon polygonSelection;
        /// <summary>
        /// Pending outer rectangle, always created right after polygonSelection by
        /// GenerateOuterFence, so the save handler finds both set together.
        /// </summary>
        private GMapPolygon polygonSelection_out;
        /// <summary>
        /// Set once the right button moves while held, so that the button release can tell a drag
        /// from a plain click.
        /// </summary>
        private bool right_button_moved;
        private bool right_button_pressed;


        /// <summary>
        /// Packs the five areas as consecutive 32-byte blocks in the order geoArea1 to geoArea5, so
        /// block k is bytes 32*k to 32*k+31.
        /// </summary>
        public byte[] Value
        {
            get
            {
                // 5 areas times 32 bytes gives 160.
                var ret = new byte[160];
                Array.Copy(geoArea1.Values, 0, ret, 32 * 0, 32);
                Array.Copy(geoArea2.Values, 0, ret, 32 * 1, 32);
                Array.Copy(geoArea3.Values, 0, ret, 32 * 2, 32);
                Array.Copy(geoArea4.Values, 0, ret, 32 * 3, 32);
                Array.Copy(geoArea5.Values, 0, ret, 32 * 4, 32);
                return ret;
            }
            // in grado di impostare il valore del mio controllo, partendo da un byte array
            set
            {
                // Each area gets the bytes at 32*k for 32 bytes, the reverse of the getter's
                // layout.
                geoArea1.SetCoordinatesBytes(value.Take(32).ToArray());
                geoArea2.SetCoordinatesBytes(value.Skip(32 * 1).Take(32).ToArray());
                geoArea3.SetCoordinatesBytes(value.Skip(32 * 2).Take(32).ToArray());
                geoArea4.SetCoordinatesBytes(value.Skip(32 * 3).Take(32).ToArray());
                geoArea5.SetCoordinatesBytes(value.Skip(32 * 4).Take(32).ToArray());

                // Redraws the map from the coordinates the area controls now hold, then auto-zooms
                // to fit them.
                ReloadPolygons();
            }
        }

        public bool IsLocked { get; private set; }

        /// <summary>
        /// Wires all five area controls to the same handlers, which tell them apart by the sender's
        /// ID or by the event data, then configures map tiles, proxy, cache and overlays.
        /// </summary>
        public GeofenceControl()
        {
            InitializeComponent();

            geoArea1.SaveEvent += geofenceAreaControl_SaveEvent;
            geoArea1.DeleteEvent += geofenceAreaControl_DeleteEvent;
            geoArea1.FocusEvent += geoArea1_FocusEvent;
            // Area k starts with palette colour k, matching the palette index DrawArea uses for ID
            // k.
            geoArea1.AreaColor = NORMAL_POLYGON_COLOR[0];
            geoArea2.SaveEvent += geofenceAreaControl_SaveEvent;
            geoArea2.DeleteEvent += geofenceAreaControl_DeleteEvent;
            geoArea2.FocusEvent += geoArea1_FocusEvent;
            geoArea2.AreaColor = NORMAL_POLYGON_COLOR[1];
            geoArea3.SaveEvent += geofenceAreaControl_SaveEvent;
            geoArea3.DeleteEvent += geofenceAreaControl_DeleteEvent;
            geoArea3.FocusEvent += geoArea1_FocusEvent;
            geoArea3.AreaColor = NORMAL_POLYGON_COLOR[2];
            geoArea4.SaveEvent += geofenceAreaControl_SaveEvent;
            geoArea4.DeleteEvent += geofenceAreaControl_DeleteEvent;
            geoArea4.FocusEvent += geoArea1_FocusEvent;
            geoArea4.AreaColor = NORMAL_POLYGON_COLOR[3];
            geoArea5.SaveEvent += geofenceAreaControl_SaveEvent;
            geoArea5.DeleteEvent += geofenceAreaControl_DeleteEvent;
            geoArea5.FocusEvent += geoArea1_FocusEvent;
            geoArea5.AreaColor = NORMAL_POLYGON_COLOR[4];

            lbl_notAvailable.Text = Strings.NOT_AVAILABLE;
            if (DesignMode)
            {
                lbl_notAvailable.Visible = false;
            }
            polyColor = NORMAL_POLYGON_COLOR;
            // Setting the index raises SelectedIndexChanged, so the provider and polyColor are set
            // through the combo handler before the lines below set the provider again.
            combo_mapProviderSelector.SelectedIndex = 0;
            // GMapProvider.WebProxy is static, so the system proxy and default network credentials
            // apply to every provider the combo can select.
            GMapProvider.WebProxy = System.Net.WebRequest.GetSystemWebProxy();
            GMapProvider.WebProxy.Credentials = System.Net.CredentialCache.DefaultNetworkCredentials;
            map.MapProvider = OpenStreetMapProvider.Instance;
            GMaps.Instance.Mode = AccessMode.ServerOnly;
            map.EmptyMapBackground = Color.White;
            map.EmptyTileText = "No image";
            map.EmptyTileBorders = new Pen(Color.Gray);
            map.EmptyTileColor = Color.White;
            map.FillEmptyTiles = true;
            map.Manager.BoostCacheEngine = true;
            // Starts at the slider value (10 in the designer) so the map and the slider agree
            // before any ValueChanged event.
            map.Zoom = metroTrackBar1.Value;
            map.DragButton = MouseButtons.Left;
            map.DisableAltForSelection = true;

            map.Overlays.Add(geofenceInnerOverlay);
            // The outer overlay is attached only when the setting asks for it; SetSetting attaches
            // or detaches it later.
            if ((ControlSettings.Default.SHOW_OUTER_FENCE))
            {
                map.Overlays.Add(geofenceOuterOverlay);
            }
            map.Overlays.Add(selectionOverlay);

            map.ShowCenter = false;
            map.ShowTileGridLines = false;


            //Wait for no tile
            map.Manager.DisableTileHost();
            // map.Manager is the shared GMaps instance, so this mode replaces the ServerOnly mode
            // set above.
            map.Manager.Mode = AccessMode.ServerAndCache;
            map.Manager.MemoryCache.Capacity = 100;

            map.MapScaleInfoEnabled = true;
            map.ScaleMode = ScaleModes.Integer;
            // The label mirrors the slider; metroTrackBar1_ValueChanged keeps them in step
            // afterwards.
            lbl_zoom.Text = metroTrackBar1.Value.ToString();
        }


        /// <summary>
        /// Finds how far, in degrees, a corner must move to be offset metres away in latitude and
        /// in longitude, then widens the inner rectangle by those amounts on every side.
        /// </summary>
        private static List<PointLatLng> CalculateOuterArea(PointLatLng locationTopLeft, PointLatLng locationRightBottom, double offset)
        {
            // First guess for a latitude away from the top-left corner, clamped to 90 or -90
            // depending on the corner's hemisphere; the loop below then refines it.
            double latDelta = locationTopLeft.Lat > 0 ? Math.Min((2 * locationTopLeft.Lat) - locationRightBottom.Lat, 90) : Math.Max((2 * locationTopLeft.Lat) - locationRightBottom.Lat, -90);
            double lonDelta = locationTopLeft.Lng > 0 ? Math.Min(locationRightBottom.Lng - locationTopLeft.Lng, 180) : Math.Max(-locationRightBottom.Lng + locationTopLeft.Lng, -180);

            // GetDistanceTo measures in metres from this unchanged corner, so both searches
            // compare against offset in metres.
            var coordinateOriginal = new GeoCoordinate(locationTopLeft.Lat, locationTopLeft.Lng);
            var lat = new GeoCoordinate(latDelta, locationTopLeft.Lng);
            var lon = new GeoCoordinate(locationTopLeft.Lat, lonDelta);

            double distanceLat = lat.GetDistanceTo(coordinateOriginal);
            // Stops once the distance is within 1 metre of offset. Too far: move halfway back
            // toward the corner (400 m becomes about 200 m); too near: move out by half the
            // current gap (about 1.5 times the distance). With offset 100 and a start of 400 m,
            // this gives 400, 200, 100 and stops.
            while (distanceLat < (offset - 1) || distanceLat > (offset + 1))
            {

                if (distanceLat > offset)
                {
                    lat.Latitude -= ((lat.Latitude - coordinateOriginal.Latitude) / 2);
                }
                else
                {
                    lat.Latitude += ((lat.Latitude - coordinateOriginal.Latitude) / 2);
                }
                distanceLat = lat.GetDistanceTo(coordinateOriginal);
            }

            double distanceLon = lon.GetDistanceTo(coordinateOriginal);
            // Same search along the parallel through the top-left corner; the step on each side of
            // the sign test moves the guess halfway toward or away from the corner's longitude.
            while (distanceLon < (offset - 1) || distanceLon > (offset + 1))
            {


                if (lon.Longitude > 0)
                {

                    if (distanceLon > offset)
                    {
                        lon.Longitude -= ((lon.Longitude - coordinateOriginal.Longitude) / 2);
                    }
                    else
                    {
                        lon.Longitude += ((lon.Longitude - coordinateOriginal.Longitude) / 2);
                    }
                }
                else
                {
                    if (distanceLon > offset)
                    {
                        lon.Longitude -= ((lon.Longitude - coordinateOriginal.Longitude) / 2);
                    }
                    else
                    {
                        lon.Longitude += ((lon.Longitude - coordinateOriginal.Longitude) / 2);
                    }
                }
                distanceLon = lon.GetDistanceTo(coordinateOriginal);
            }



            // Absolute values, so the outer rectangle grows outward whichever way the searches
            // ended up.
            var deltalat = Math.Abs(lat.Latitude - coordinateOriginal.Latitude);
            var deltalng = Math.Abs(lon.Longitude - coordinateOriginal.Longitude);

            // Same corner order as the selection polygon: top-left, top-right, bottom-right,
            // bottom-left, each pushed out by deltalat and deltalng.
            var listOuter = new List<PointLatLng>
                                {
                                   new PointLatLng(locationTopLeft.Lat + (deltalat), locationTopLeft.Lng - deltalng),
                                   new PointLatLng(locationTopLeft.Lat + (deltalat), locationRightBottom.Lng + deltalng),
                                   new PointLatLng(locationRightBottom.Lat - (deltalat), locationRightBottom.Lng + deltalng),
                                   new PointLatLng(locationRightBottom.Lat - (deltalat), locationTopLeft.Lng - deltalng)
                                };
            return listOuter;
        }

        /// <summary>
        /// Midpoint of two values; DrawArea uses it to place the markers at rectangle centres, e.g.
        /// latitudes 45.4 and 45.6 give 45.5.
        /// </summary>
        private static double Median(double val1, double val2)
        {
            return ((val1 + val2) / 2);
        }

        private void mtb_mapSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter with text present runs the same geocode as the Go button; an empty box does
            // nothing.
            if (e.KeyCode == Keys.Return)
                if (mtb_mapSearch.Text != string.Empty)
                {
                    mbut_go.PerformClick();
                }
        }

        /// <summary>
        /// Reads map.SelectedArea rather than the Selection argument, so callers such as
        /// butt_manualSet_Click must set map.SelectedArea first.
        /// </summary>
        private void map_OnSelectionChange(RectLatLng Selection, bool ZoomToFit)
        {
            // A rectangle with no width or height is ignored; this includes the empty rectangle
            // this method writes back below.
            if (map.SelectedArea.WidthLng == 0 || map.SelectedArea.HeightLat == 0) return;

            var coordTopLeft = new GeoCoordinate(map.SelectedArea.Top, map.SelectedArea.Left);
            var coordTopRight = new GeoCoordinate(map.SelectedArea.Top, map.SelectedArea.Right);
            var coordBottomRight = new GeoCoordinate(map.SelectedArea.Bottom, map.SelectedArea.Right);


            // Checks the top edge and the right edge in metres against MINIMUM_INNER_SIDE_SIZE; if
            // either is shorter, the selection is dropped with a message and nothing pending
            // changes.
            if (coordTopLeft.GetDistanceTo(coordTopRight) < ControlSettings.Default.MINIMUM_INNER_SIDE_SIZE ||
                coordBottomRight.GetDistanceTo(coordTopRight) < ControlSettings.Default.MINIMUM_INNER_SIDE_SIZE)
            {
                TMetroMessageBox.Show(this, string.Format(Strings.AREA_TOO_SMALL, ControlSettings.Default.MINIMUM_INNER_SIDE_SIZE), Strings.LABEL_WARNING, MetroMsgBoxButtons.OK, MetroMsgBoxIcon.Error);
                map.SelectedArea = new RectLatLng(0, 0, 0, 0);
                return;
            }
            // Keeps the rectangle before clearing the map's own selection box, since everything
            // below works from this copy.
            lastSelectedArea = map.SelectedArea;
            map.SelectedArea = new RectLatLng(0, 0, 0, 0);

            // Only one pending selection exists at a time, so the previous one is taken off the
            // overlay before the new one is added.
            if (polygonSelection != null)
                selectionOverlay.Polygons.Remove(polygonSelection);

            var points = new List<PointLatLng>();

            // Corner order matters: save uses points 0 and 2 as opposite corners, and polygon
            // clicks and marker placement use points 1 and 3.
            points.Add(new PointLatLng(lastSelectedArea.LocationTopLeft.Lat, lastSelectedArea.LocationTopLeft.Lng));
            points.Add(new PointLatLng(lastSelectedArea.LocationTopLeft.Lat, lastSelectedArea.LocationRightBottom.Lng));
            points.Add(new PointLatLng(lastSelectedArea.LocationRightBottom.Lat, lastSelectedArea.LocationRightBottom.Lng));
            points.Add(new PointLatLng(lastSelectedArea.LocationRightBottom.Lat, lastSelectedArea.LocationTopLeft.Lng));

            List<PointLatLng> pointsList = points;
            polygonSelection = new GMapPolygon(pointsList, "Selection")
                                   {
                                       Fill = new SolidBrush(Color.FromArgb(50, SELECTED_POLYGON_COLOR)),
                                       Stroke = new Pen(SELECTION_STROKE, STROKE)
                                   };
            selectionOverlay.Polygons.Add(polygonSelection);

            // Builds and shows the matching outer rectangle; without it polygonSelection_out would
            // be null when an area is saved.
            GenerateOuterFence(lastSelectedArea.LocationTopLeft, lastSelectedArea.LocationRightBottom);
            map.SelectedArea = new RectLatLng(0, 0, 0, 0);
        }

        private void GeofenceControl_Load(object sender, EventArgs e)
        {
            // Picks a start city from the culture's three-letter language name in upper case; ITA
            // and any unmatched language fall through to the Italian default.
            switch (Thread.CurrentThread.CurrentCulture.ThreeLetterISOLanguageName.ToUpper())
            {
                case "GER":
                case "DEU":
                    mtb_mapSearch.Text = "Berlin, Germany";
                    break;

                case "POR":
                    mtb_mapSearch.Text = "Lisboa, Portugal";
                    break;

                case "NLD":
                    mtb_mapSearch.Text = "Amsterdam, Nederland";
                    break;

                case "ITA":
                default:
                    mtb_mapSearch.Text = "Roma, Italia";
                    break;
            }
            // Runs the geocode for that default text, centring the map when the control loads.
            mbut_go.PerformClick();
        }

        /// <summary>
        /// Geocodes the text and centres the map on it; any failure status shows a message and
        /// leaves the zoom unchanged.
        /// </summary>
        private void mbut_go_Click(object sender, EventArgs e)
        {
            if (mtb_mapSearch.Text == string.Empty)
                return;

            switch (map.SetPositionByKeywords(mtb_mapSearch.Text))
            {
                case GeoCoderStatusCode.Unknow:
                case GeoCoderStatusCode.G_GEO_BAD_REQUEST:
                case GeoCoderStatusCode.G_GEO_MISSING_QUERY:
                case GeoCoderStatusCode.G_GEO_UNKNOWN_ADDRESS:
                case GeoCoderStatusCode.G_GEO_UNAVAILABLE_ADDRESS:
                case GeoCoderStatusCode.G_GEO_UNKNOWN_DIRECTIONS:
                case GeoCoderStatusCode.G_GEO_BAD_KEY:
                case GeoCoderStatusCode.G_GEO_TOO_MANY_QUERIES:
                    TMetroMessageBox.Show(this, Strings.INVALID_DESTINATION, Strings.LABEL_WARNING, MetroMsgBoxButtons.OK, MetroMsgBoxIcon.Error);
                    return;
                case GeoCoderStatusCode.G_GEO_SERVER_ERROR:
                    TMetroMessageBox.Show(this, Strings.CONNECTION_ERROR, Strings.LABEL_WARNING, MetroMsgBoxButtons.OK, MetroMsgBoxIcon.Error);
                    return;
                case GeoCoderStatusCode.G_GEO_SUCCESS:
                    // Success falls through to the line after the switch, which replaces this
                    // value at once.
                    metroTrackBar1.Value = 14;
                    break;
                default:
                    // Any other status ends quietly, with no message and no zoom change.
                    return;
            }
            // Text with a digit, such as a street number, zooms to 17; plain place names zoom to
            // 13. Each slider change also sets the map zoom through ValueChanged.
            metroTrackBar1.Value = (mtb_mapSearch.Text.Any(Char.IsDigit)) ? 17 : 13;
        }

        /// <summary>
        /// Commits the pending selection pair to the sender's slot; with no pending selection it
        /// does nothing.
        /// </summary>
        private void geofenceAreaControl_SaveEvent(object sender, EventArgs e)
        {
            int ID = ((GeofenceAreaControl) sender).ID;

            if (polygonSelection == null) return;


            // Clears any polygons already drawn for this ID so the slot is never drawn twice.
            RemovePolygon(ID);

            // Inner and outer slots are filled together because DrawArea reads both.
            InnerAreas[ID] = new GMapPolygon(polygonSelection.Points, ID.ToString());
            OuterAreas[ID] = new GMapPolygon(polygonSelection_out.Points, ID.ToString());
            ((GeofenceAreaControl) sender).SetCoordinatesFloats(polygonSelection.Points[0].Lat, polygonSelection.Points[0].Lng, polygonSelection.Points[2].Lat, polygonSelection.Points[2].Lng,
                                                                polygonSelection_out.Points[0].Lat, polygonSelection_out.Points[0].Lng, polygonSelection_out.Points[2].Lat, polygonSelection_out.Points[2].Lng);
            // Clearing the pending pair means a second save without a new selection is ignored.
            selectionOverlay.Polygons.Remove(polygonSelection);
            selectionOverlay.Polygons.Remove(polygonSelection_out);
            polygonSelection = null;
            polygonSelection_out = null;
            DrawArea((GeofenceAreaControl) sender);


            // Regroups overlapping areas and recolours them now that this area has changed.
            ReorderAllAreaExtension();
        }

        /// <summary>
        /// e.Data is the slot to clear; zeroed coordinates are written back to the control that
        /// raised the event.
        /// </summary>
        private void geofenceAreaControl_DeleteEvent(object sender, GenericDataArgs<int> e)
        {
            RemovePolygon(e.Data);

            ((GeofenceAreaControl) sender).SetCoordinatesFloats(0, 0, 0, 0, 0, 0, 0, 0);

            ReorderAllAreaExtension();
        }

        /// <summary>
        /// Pins both MinZoom and MaxZoom to the slider value, so the map can only sit at that zoom.
        /// MinZoom drops to 0 first so MaxZoom is never set below an older, higher MinZoom in
        /// between.
        /// </summary>
        private void metroTrackBar1_ValueChanged(object sender, EventArgs e)
        {
            map.MinZoom = 0;
            map.MaxZoom = metroTrackBar1.Value;
            map.MinZoom = metroTrackBar1.Value;
            map.Zoom = metroTrackBar1.Value;
            lbl_zoom.Text = map.Zoom.ToString();
        }

        /// <summary>
        /// Polygon and marker share an index in the inner overlay, so hovering a saved area shows
        /// its centre marker and tooltip; polygons from other overlays give -1 and are ignored.
        /// </summary>
        private void map_OnPolygonEnter(GMapPolygon item)
        {
            int index = geofenceInnerOverlay.Polygons.IndexOf(item);
            if (index >= 0)
            {
                geofenceInnerOverlay.Markers[index].IsVisible = true;
            }
        }

        private void map_OnPolygonLeave(GMapPolygon item)
        {
            int index = geofenceInnerOverlay.Polygons.IndexOf(item);
            if (index >= 0)
            {
                geofenceInnerOverlay.Markers[index].IsVisible = false;
            }
        }

        /// <summary>
        /// Rebuilds the rectangle from point 0 (top-left), with its width from points 1 and 3
        /// longitudes and its height from their latitudes, then centres and zooms on it.
        /// </summary>
        private void map_OnPolygonClick(GMapPolygon item, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                var rect = new RectLatLng(item.Points[0].Lat, item.Points[0].Lng, Math.Abs(item.Points[3].Lng - item.Points[1].Lng), Math.Abs(item.Points[1].Lat - item.Points[3].Lat));
                AdjustZoomToRectange(rect);
            }
        }

        /// <summary>
        /// Maps the combo index to a tile provider; street-style providers keep the normal stroke
        /// palette and a zoom ceiling of 15, satellite ones allow 18, and satellite and hybrid ones
        /// switch to the light stroke palette.
        /// </summary>
        private void combo_mapProviderSelector_SelectedIndexChanged(object sender, EventArgs e)
        {
            int maxZoom = 15;
            polyColor = NORMAL_POLYGON_COLOR;
            switch (combo_mapProviderSelector.SelectedIndex)
            {
                case 0:
                    map.MapProvider = OpenStreetMapProvider.Instance;
                    break;
                case 1:
                    map.MapProvider = BingMapProvider.Instance;
                    break;
                case 2:
                    map.MapProvider = BingSatelliteMapProvider.Instance;
                    maxZoom = 18;
                    polyColor = SATELLITE_POLYGON_COLOR;
                    break;
                case 3:
                    map.MapProvider = BingHybridMapProvider.Instance;
                    polyColor = SATELLITE_POLYGON_COLOR;
                    break;

                case 4:
                    map.MapProvider = GoogleMapProvider.Instance;
                    break;
                case 5:
                    map.MapProvider = GoogleSatelliteMapProvider.Instance;
                    maxZoom = 18;
                    polyColor = SATELLITE_POLYGON_COLOR;
                    break;
                case 6:
                    map.MapProvider = GoogleHybridMapProvider.Instance;
                    polyColor = SATELLITE_POLYGON_COLOR;
                    break;
                case 7:
                    map.MapProvider = GoogleTerrainMapProvider.Instance;
                    break;

                case 8:
                    map.MapProvider = OviMapProvider.Instance;
                    break;
                case 9:
                    map.MapProvider = OviSatelliteMapProvider.Instance;
                    maxZoom = 18;
                    polyColor = SATELLITE_POLYGON_COLOR;
                    break;
                case 10:
                    map.MapProvider = OviHybridMapProvider.Instance;
                    polyColor = SATELLITE_POLYGON_COLOR;
                    break;
                case 11:
                    map.MapProvider = OviTerrainMapProvider.Instance;
                    break;
            }

            // Restrokes each drawn inner polygon with the palette colour of its slot; a polygon
            // not found in InnerAreas gets white.
            foreach (GMapPolygon poly in geofenceInnerOverlay.Polygons)
            {
                int index = Array.IndexOf(InnerAreas, poly);
                poly.Stroke = (index >= 0) ? new Pen(polyColor[index], STROKE) : new Pen(Color.White, STROKE);
            }

            // Pulls the slider down when the new provider's ceiling is lower; it never raises it.
            if (metroTrackBar1.Value > maxZoom)
            {
                metroTrackBar1.Value = maxZoom;
            }
        }

        private void mBut_autoZoom_Click(object sender, EventArgs e)
        {
            AutoZoom();
        }

        private void map_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking the map opens the manual entry panel, and its VisibleChanged handler
            // clears the fields.
            panel_manual.Show();
        }

        private void metroButton1_Click(object sender, EventArgs e)
        {
            panel_manual.Hide();
        }

        /// <summary>
        /// Runs on both show and hide, so the four fields start empty each time the panel opens.
        /// </summary>
        private void panel_manual_VisibleChanged(object sender, EventArgs e)
        {
            manual_lon_2.Text = manual_lon_1.Text = manual_lat_2.Text = manual_lat_1.Text = string.Empty;
        }

        private void butt_manualSet_Click(object sender, EventArgs e)
        {
            // Each box accepts only digits, dots, minus signs and commas and may be empty; any
            // invalid box blocks the whole set.
            if (!manual_lon_1.IsValid || !manual_lat_1.IsValid || !manual_lat_2.IsValid || !manual_lon_2.IsValid)
                return;

            // Commas become dots so both are accepted, and the text is read the same in every
            // culture.
            if (double.TryParse(manual_lat_1.Text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out double lat_top) &&
                double.TryParse(manual_lon_1.Text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out double lon_left) &&
                double.TryParse(manual_lat_2.Text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out double lat_bottom) &&
                double.TryParse(manual_lon_2.Text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out double lon_right))
            {
                // Corner 1 is taken as top-left and the width and height are absolute differences;
                // e.g. 45.5, 9.1 and 45.4, 9.3 give width 0.2 and height 0.1.
                map.SelectedArea = new RectLatLng(lat_top, lon_left, Math.Abs(lon_right - lon_left), Math.Abs(lat_bottom - lat_top));
                AdjustZoomToRectange(map.SelectedArea);
                // Sends the typed rectangle through the same checks and pending-polygon steps as a
                // mouse selection.
                map_OnSelectionChange(map.SelectedArea, true);
                panel_manual.Hide();
            }
        }

        /// <summary>
        /// Together with MouseMove and MouseUp, a right click without dragging discards the pending
        /// selection, while a right-button drag leaves it in place.
        /// </summary>
        private void map_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;

            right_button_pressed = true;
            right_button_moved = false;
        }

        private void map_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right || !right_button_pressed)
                return;

            right_button_moved = true;
            // Clearing the pressed flag makes later move events skip this handler until the next
            // right-button press.
            right_button_pressed = false;
        }

        private void map_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;
            if (!right_button_moved)
            {
                if (polygonSelection != null)
                    selectionOverlay.Polygons.Remove(polygonSelection);
                if (polygonSelection_out != null)
                    selectionOverlay.Polygons.Remove(polygonSelection_out);
                polygonSelection = null;
                polygonSelection_out = null;
            }

            right_button_pressed = false;
            right_button_moved = false;
        }

        /// <summary>
        /// Shared by all five area controls; e.Data is the slot, and an empty slot is ignored.
        /// </summary>
        private void geoArea1_FocusEvent(object sender, GenericDataArgs<int> e)
        {
            GMapPolygon polygon = InnerAreas[e.Data];
            if (polygon != null)
            {
                // Fakes a left click on the saved polygon so focusing an area control centres and
                // zooms the map on it.
                map_OnPolygonClick(polygon, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            }
        }

        #region Private methods
        /// <summary>
        /// Clears all grouping, then links every pair of overlapping saved areas so each group
        /// shares the palette colour of one of its members.
        /// </summary>
        private void ReorderAllAreaExtension()
        {
            InitLayout();
            // Lazy query ordered by ID; each foreach below runs it again over the table's area
            // controls.
            var usedArea = from x in tableLayoutPanel1.Controls.OfType<GeofenceAreaControl>()
                           orderby x.ID
                           select x;

            foreach (GeofenceAreaControl area in usedArea)
            {
                // First pass: each area is detached and recoloured by its VirtualID, fill from the
                // normal palette and stroke from polyColor.
                area.SetAsExtention(null);
                area.AreaColor = NORMAL_POLYGON_COLOR[area.VirtualID];
                if (InnerAreas[area.ID] != null)
                {
                    InnerAreas[area.ID].Fill = new SolidBrush(Color.FromArgb(50, NORMAL_POLYGON_COLOR[area.VirtualID]));
                    InnerAreas[area.ID].Stroke = new Pen(polyColor[area.VirtualID], STROKE);
                }
            }
            Log.Debug("Creating area extension");


            foreach (GeofenceAreaControl area in usedArea)
            {
                // Lists the other saved areas whose inner rectangles overlap this one.
                var touchingArea = CheckIfAreaIsContiguousWithAnother(area.ID);

                foreach (GeofenceAreaControl extAreaControl in touchingArea)
                {
                    int oldVirtual = -1;
                    // Remembers the group the other area already belonged to, so that group's
                    // members can follow the new master.
                    if (extAreaControl.IsSubArea)
                    {
                        oldVirtual = extAreaControl.VirtualID;
                    }

                    // The side with the lower VirtualID becomes the master, and both are passed to
                    // SetAsExtention with it.
                    GeofenceAreaControl master = area.VirtualID < extAreaControl.VirtualID ? area : extAreaControl;
                    extAreaControl.SetAsExtention(master);
                    area.SetAsExtention(master);

                    if (oldVirtual >= 0)
                    {
                        foreach (GeofenceAreaControl c in tableLayoutPanel1.Controls.OfType<GeofenceAreaControl>().Where(x => x.VirtualID == oldVirtual))
                        {
                            c.SetAsExtention(master);
                        }
                    }

                    // Every control whose VirtualID now equals the master's gets the master's
                    // colours; InnerAreas[c.ID] is dereferenced here, so each member is expected
                    // to have a saved polygon.
                    foreach (GeofenceAreaControl c in tableLayoutPanel1.Controls.OfType<GeofenceAreaControl>().Where(x => x.VirtualID == master.VirtualID))
                    {
                        c.AreaColor = NORMAL_POLYGON_COLOR[master.VirtualID];
                        InnerAreas[c.ID].Fill = new SolidBrush(Color.FromArgb(50, NORMAL_POLYGON_COLOR[master.VirtualID]));
                        InnerAreas[c.ID].Stroke = new Pen(polyColor[master.VirtualID], STROKE);
                    }
                }

                // Sorted by VirtualID descending, so element 0 is the touching area with the
                // highest VirtualID.
                var ordered = from o in touchingArea
                              orderby o.VirtualID descending
                              select o;
                GeofenceAreaControl lowestCurrentMaster;
                // If that VirtualID is below this area's ID, that area leads and this area joins
                // the list in its place; otherwise this area leads the list.
                if (ordered.Any() && ordered.ElementAt(0).VirtualID < area.ID)
                {
                    lowestCurrentMaster = ordered.ElementAt(0);
                    touchingArea.Add(area);
                    touchingArea.Remove(lowestCurrentMaster);
                }
                else
                {
                    lowestCurrentMaster = area;

                }

                // Applies the chosen leader to each listed area and recolours it from its
                // resulting VirtualID.
                foreach (GeofenceAreaControl extAreaControl in touchingArea)
                {
                    extAreaControl.SetAsExtention(lowestCurrentMaster);
                    extAreaControl.AreaColor = NORMAL_POLYGON_COLOR[extAreaControl.VirtualID];
                    InnerAreas[extAreaControl.ID].Fill = new SolidBrush(Color.FromArgb(50, NORMAL_POLYGON_COLOR[extAreaControl.VirtualID]));
                    InnerAreas[extAreaControl.ID].Stroke = new Pen(polyColor[extAreaControl.VirtualID], STROKE);
                }
            }
            ResumeLayout();
        }

        /// <summary>
        /// Adds the saved inner and outer polygons for this slot to their overlays, each with a
        /// hidden centre marker, so both slots must be filled first.
        /// </summary>
        private void DrawArea(GeofenceAreaControl area)
        {
            // Colours by ID here; ReorderAllAreaExtension recolours by group afterwards.
            InnerAreas[area.ID].Fill = new SolidBrush(Color.FromArgb(50, NORMAL_POLYGON_COLOR[area.ID]));

            InnerAreas[area.ID].Stroke = new Pen(polyColor[area.ID], STROKE);
            // Hit testing lets the inner polygon raise the enter, leave and click events; the
            // outer one below has it turned off.
            InnerAreas[area.ID].IsHitTestVisible = true;
            geofenceInnerOverlay.Polygons.Add(InnerAreas[area.ID]);

            // Centre from points 3 (bottom-left) and 1 (top-right); it is added right after the
            // polygon so both share an index.
            geofenceInnerOverlay.Markers.Add(new GMap.NET.WindowsForms.Markers.GMarkerCross(
                                                 new PointLatLng(
                                                     Median(InnerAreas[area.ID].Points[3].Lat, InnerAreas[area.ID].Points[1].Lat),
                                                     Median(InnerAreas[area.ID].Points[3].Lng, InnerAreas[area.ID].Points[1].Lng)))
                                                 {
                                                     // The tooltip is always shown when the marker is
                                                     // visible, but the marker starts hidden until the
                                                     // pointer enters the polygon.
                                                     ToolTipText = area.Description,
                                                     IsVisible = false,
                                                     ToolTipMode = MarkerTooltipMode.Always
                                                 });

            OuterAreas[area.ID].Fill = new SolidBrush(Color.FromArgb(50, NORMAL_POLYGON_COLOR[area.ID]));
            OuterAreas[area.ID].Stroke = new Pen(polyColor[area.ID], STROKE);
            OuterAreas[area.ID].IsHitTestVisible = false;
            geofenceOuterOverlay.Polygons.Add(OuterAreas[area.ID]);
            // Outer markers are never made visible by the enter and leave handlers, which only
            // look in the inner overlay.
            geofenceOuterOverlay.Markers.Add(new GMap.NET.WindowsForms.Markers.GMarkerCross(
                                                 new PointLatLng(
                                                     Median(OuterAreas[area.ID].Points[3].Lat, OuterAreas[area.ID].Points[1].Lat),
                                                     Median(OuterAreas[area.ID].Points[3].Lng, OuterAreas[area.ID].Points[1].Lng)))
                                                 {
                                                     ToolTipText = area.Description,
                                                     IsVisible = false,
                                                     ToolTipMode = MarkerTooltipMode.Always
                                                 });
        }

        /// <summary>
        /// Centres on the rectangle and picks a zoom from the larger of its two spans in degrees.
        /// </summary>
        private void AdjustZoomToRectange(RectLatLng rect)
        {
            map.MinZoom = 0;
            map.MaxZoom = 30;
            map.Position = rect.LocationMiddle;
            double maxZoomWidth = Math.Max(rect.WidthLng, rect.HeightLat);
            // floor(log2(380 / span)): a 0.2-degree span gives log2(1900) ≈ 10.9, so 10; a
            // 0.01-degree span gives 15.
            var r = Convert.ToInt32(Math.Floor(Math.Log(380 / maxZoomWidth, 2)));

            // Clamped to the slider range (1 to 25 in the designer) because the slider value
            // drives the map zoom.
            if (r > metroTrackBar1.Maximum)
            {
                r = metroTrackBar1.Maximum;
            }
            else if (r < metroTrackBar1.Minimum)
            {
                r = metroTrackBar1.Minimum;
            }
            metroTrackBar1.Value = r;
        }

        /// <summary>
        /// Rebuilds the slot's inner and outer polygons from the rectangles the area control
        /// stores, in the same corner order as a mouse selection, then draws them.
        /// </summary>
        private void UpdateAreaInMap(GeofenceAreaControl area)
        {
            RemovePolygon(area.ID);

            RectLatLng selectionSquare = area.InnerCoordinates;

            var points = new List<PointLatLng>
                             {
                                 new PointLatLng(selectionSquare.Top, selectionSquare.Left),
                                 new PointLatLng(selectionSquare.Top, selectionSquare.Right),
                                 new PointLatLng(selectionSquare.Bottom, selectionSquare.Right),
                                 new PointLatLng(selectionSquare.Bottom, selectionSquare.Left)
                             };

            List<PointLatLng> pointsList = points;
            InnerAreas[area.ID] = new GMapPolygon(pointsList, area.ID.ToString());

            RectLatLng outerRect = area.OuterCoordinates;

            var pointsOut = new List<PointLatLng>
                                {
                                    new PointLatLng(outerRect.Top, outerRect.Left),
                                    new PointLatLng(outerRect.Top, outerRect.Right),
                                    new PointLatLng(outerRect.Bottom, outerRect.Right),
                                    new PointLatLng(outerRect.Bottom, outerRect.Left)
                                };

            List<PointLatLng> pointsListOut = pointsOut;
            OuterAreas[area.ID] = new GMapPolygon(pointsListOut, area.ID.ToString());

            DrawArea(area);
        }

        /// <summary>
        /// Replaces the pending outer rectangle with one pushed FENCE_INNER_OUTER_DISTANCE metres
        /// beyond the given inner corners.
        /// </summary>
        private void GenerateOuterFence(PointLatLng locationTopLeft,
                                        PointLatLng locationRightBottom)
        {
            if (polygonSelection_out != null)
                selectionOverlay.Polygons.Remove(polygonSelection_out);

            var offsetInMeter = ControlSettings.Default.FENCE_INNER_OUTER_DISTANCE;

            List<PointLatLng> outArea = CalculateOuterArea(locationTopLeft, locationRightBottom, offsetInMeter);


            polygonSelection_out = new GMapPolygon(outArea, "Selection")
            {
                Fill = new SolidBrush(Color.FromArgb(50, SELECTED_POLYGON_COLOR_OUTERFENCE)),
                Stroke = new Pen(SELECTION_STROKE, STROKE)
            };
            // The polygon is always kept in polygonSelection_out for saving, but it is shown only
            // when the outer fence is enabled.
            if (ControlSettings.Default.SHOW_OUTER_FENCE)
                selectionOverlay.Polygons.Add(polygonSelection_out);
        }

        /// <summary>
        /// Clears the inner overlay, redraws every area marked used and removes the polygons of
        /// the others.
        /// </summary>
        private void ReloadPolygons()
        {
            // Polygons and markers are disposed before the overlay lists are cleared.
            foreach (var polygon in geofenceInnerOverlay.Polygons)
            {
                polygon.Dispose();
            }

            foreach (var marker in geofenceInnerOverlay.Markers)
            {
                marker.Dispose();
            }

            geofenceInnerOverlay.Polygons.Clear();
            geofenceInnerOverlay.Markers.Clear();

            //solo se sono used.
            foreach (GeofenceAreaControl area in tableLayoutPanel1.Controls.OfType<GeofenceAreaControl>())
            {
                // Used areas are rebuilt from their stored coordinates; RemovePolygon clears
                // unused slots and the outer polygons of used ones before they are redrawn.
                if (area.IsUsed)
                {
                    UpdateAreaInMap(area);
                }
                else
                {
                    RemovePolygon(area.ID);
                }
            }

            // Fits the map to whatever areas were drawn; with none it leaves the view as it is.
            AutoZoom();
        }

        /// <summary>
        /// Takes one slot's inner and outer polygons off the map with their markers; a slot with no
        /// inner polygon is skipped entirely.
        /// </summary>
        private void RemovePolygon(int id)
        {
            GMapMarker marker = null;
            if (InnerAreas[id] == null)
            {
                return;
            }

            // The marker at the same index as the polygon belongs to it, so both are removed at
            // that index.
            int index = geofenceInnerOverlay.Polygons.IndexOf(InnerAreas[id]);
            if (index >= 0)
            {
                marker = geofenceInnerOverlay.Markers[index];
                geofenceInnerOverlay.Polygons.RemoveAt(index);
                geofenceInnerOverlay.Markers.RemoveAt(index);
            }

            TUtils.Destroy(ref InnerAreas[id]);
            int idx = geofenceOuterOverlay.Polygons.IndexOf(OuterAreas[id]);
            if (idx >= 0)
            {
                marker = geofenceOuterOverlay.Markers[idx];
                geofenceOuterOverlay.Polygons.RemoveAt(idx);
                geofenceOuterOverlay.Markers.RemoveAt(idx);
            }

            TUtils.Destroy(ref OuterAreas[id]);

            if (marker != null)
            {
                TUtils.Destroy(ref marker);
            }
        }

        private void AutoZoom()
        {
            // Despite the names, minY ends as the northernmost latitude and maxY as the
            // southernmost, because minY starts at -90 and takes maxima while maxY starts at 90
            // and takes minima.
            double maxY = 90;
            double minY = -90;
            double minX = 180;
            double maxX = -180;
            if (geofenceInnerOverlay.Polygons.Count == 0)
                return;

            foreach (PointLatLng x in geofenceInnerOverlay.Polygons.SelectMany(polygon => polygon.Points))
            {
                minY = Math.Max(x.Lat, minY);
                maxY = Math.Min(x.Lat, maxY);
                maxX = Math.Max(x.Lng, maxX);
                minX = Math.Min(x.Lng, minX);
            }

            // Top-left is (north, west); e.g. areas spanning latitudes 45.0 to 46.0 and longitudes
            // 9.0 to 10.4 give width 1.4 and height 1.0.
            RectLatLng rect = new RectLatLng(minY, minX, Math.Abs(maxX - minX), Math.Abs(minY - maxY));

            map.MinZoom = 0;
            map.MaxZoom = 30;
            map.Position = rect.LocationMiddle;
            double maxZoomWidth = Math.Max(rect.WidthLng, rect.HeightLat);
            // Same formula as AdjustZoomToRectange: the 1.4-degree span above gives log2(271) ≈
            // 8.1, so zoom 8.
            var z = Convert.ToInt32(Math.Floor(Math.Log(380 / maxZoomWidth, 2)));
            if (z > metroTrackBar1.Maximum)
            {
                z = metroTrackBar1.Maximum;
            }
            else if (z < metroTrackBar1.Minimum)
            {
                z = metroTrackBar1.Minimum;
            }
            metroTrackBar1.Value = z;
        }

        /// <summary>
        /// Returns the area controls whose saved inner rectangles overlap the rectangle in slot ID;
        /// an empty slot gives an empty list.
        /// </summary>
        private List<GeofenceAreaControl> CheckIfAreaIsContiguousWithAnother(int ID)
        {
            var touchingArea = new List<GeofenceAreaControl>();

            if (InnerAreas[ID] == null)
                return touchingArea;

            for (int i = 0; i < 5; i++)
            {
                if (i == ID || InnerAreas[i] == null)
                {
                    continue;
                }

                // Latitude ranges overlap when this bottom is below the other's top and this top
                // is above the other's bottom; strict comparisons mean edges that only meet do not
                // count.
                var equalsUD = InnerAreas[ID].Points[3].Lat < InnerAreas[i].Points[0].Lat && InnerAreas[ID].Points[0].Lat > InnerAreas[i].Points[3].Lat;

                // Longitude ranges overlap in the same way, using left (point 0) and right (point
                // 2) edges.
                bool equallrmine = InnerAreas[ID].Points[0].Lng < InnerAreas[i].Points[2].Lng && InnerAreas[ID].Points[2].Lng > InnerAreas[i].Points[0].Lng;

                if (equalsUD && equallrmine)
                {
                    // Finds the area control whose ID matches the overlapping slot.
                    var a = tableLayoutPanel1.Controls.OfType<GeofenceAreaControl>().First(x => x.ID == i);
                    if (a != null)
                    {
                        touchingArea.Add(a);
                    }
                }
            }
            return touchingArea;
        }

        #endregion

        #region Interface implementations

        /// <summary>
        /// Locks the specified lock state.
        /// </summary>
        /// <param name="lockState">State of the lock.</param>
        public void Lock(bool lockState)
        {
            // Locking hides the map and all editing controls and shows the not-available label;
            // unlocking reverses each one.
            SuspendLayout();
            foreach (MetroUserControl userControl in tableLayoutPanel1.Controls.OfType<MetroUserControl>())
            {
                userControl.Visible = !lockState;
            }

            foreach (MetroLabel metroLabel in tableLayoutPanel1.Controls.OfType<MetroLabel>())
            {
                metroLabel.Visible = !lockState;
            }

            mtb_mapSearch.Visible = !lockState;
            metroTrackBar1.Visible = !lockState;
            mBut_autoZoom.Visible = !lockState;
            mbut_go.Visible = !lockState;
            combo_mapProviderSelector.Visible = !lockState;

            map.Visible = !lockState;
            lbl_notAvailable.Visible = lockState;
            lbl_zoom.Visible = !lockState;
            IsLocked = lockState;
            ResumeLayout();
        }

        /// <summary>
        /// Clears the data.
        /// </summary>
        public void ClearData()
        {
            // Clears every area control, then empties both slot arrays and all three overlays.
            foreach (GeofenceAreaControl geofenceAreaControl in tableLayoutPanel1.Controls.OfType<GeofenceAreaControl>())
            {
                geofenceAreaControl.ClearData();
            }

            Array.Clear(InnerAreas, 0, InnerAreas.Length);
            Array.Clear(OuterAreas, 0, OuterAreas.Length);
            geofenceInnerOverlay.Clear();
            geofenceOuterOverlay.Clear();
            selectionOverlay.Clear();
        }

        /// <summary>
        /// Check validation result
        /// </summary>
        /// <returns></returns>
        public bool IsValid()
        {
            //Check all geoarea are valid
            return tableLayoutPanel1.Controls.OfType<GeofenceAreaControl>().All(area => area.IsValid());
        }

        /// <summary>
        /// Names the three persisted settings read and written through GetSetting and SetSetting.
        /// </summary>
        public enum Enum_settings { FENCE_INNER_OUTER_DISTANCE, MINIMUM_INNER_SIDE_SIZE, SHOW_OUTER_FENCE }
        /// <summary>
        /// get the specified setting
        /// </summary>
        /// <param name="id"></param>
        public object GetSetting(Enum_settings id)
        {
            // Returns the stored setting boxed as object; any other value throws
            // ArgumentOutOfRangeException.
            switch (id)
            {
                case Enum_settings.FENCE_INNER_OUTER_DISTANCE:
                    return ControlSettings.Default.FENCE_INNER_OUTER_DISTANCE;
                case Enum_settings.MINIMUM_INNER_SIDE_SIZE:
                    return ControlSettings.Default.MINIMUM_INNER_SIDE_SIZE;
                case Enum_settings.SHOW_OUTER_FENCE:
                    return ControlSettings.Default.SHOW_OUTER_FENCE;

                default:
                    throw new ArgumentOutOfRangeException(nameof(id), id, null);
            }
        }
        /// <summary>
        /// set the specified setting
        /// </summary>
        /// <param name="id"></param>
        /// <param name="val"></param>
        public void SetSetting(Enum_settings id, object val)
        {
            // The value is unboxed to int or bool, so passing a different type throws
            // InvalidCastException; changes last past a restart only after SaveSettings.
            switch (id)
            {
                case Enum_settings.FENCE_INNER_OUTER_DISTANCE:
                    ControlSettings.Default.FENCE_INNER_OUTER_DISTANCE = (int)val;
                    break;
                case Enum_settings.MINIMUM_INNER_SIDE_SIZE:
                    ControlSettings.Default.MINIMUM_INNER_SIDE_SIZE = (int)val;
                    break;
                case Enum_settings.SHOW_OUTER_FENCE:
                    ControlSettings.Default.SHOW_OUTER_FENCE = (bool)val;
                    // Attaches or detaches the outer overlay to match the new value, checking
                    // first so repeated calls never add it twice.
                    if (!(bool)val && map.Overlays.Contains(geofenceOuterOverlay))
                    {
                        map.Overlays.Remove(geofenceOuterOverlay);
                    }
                    else if ((bool)val && !map.Overlays.Contains(geofenceOuterOverlay))
                    {
                        map.Overlays.Add(geofenceOuterOverlay);
                    }

                    break;

                default:
                    throw new ArgumentOutOfRangeException(nameof(id), id, null);
            }
        }

        public void SaveSettings()
        {
            // Writes the current ControlSettings values to the settings store.
            ControlSettings.Default.Save();
        }
        #endregion
    }
}
