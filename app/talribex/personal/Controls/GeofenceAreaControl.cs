using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using talribex.T_tools;
using GMap.NET;


namespace talribex.personal.Controls
{
    public partial class GeofenceAreaControl : MetroFramework.Controls.MetroUserControl, iResettable
    {
        private float lat_inner_1, lat_inner_2, lon_inner_1, lon_inner_2, lat_outer_1, lat_outer_2, lon_outer_1,
            lon_outer_2;

        private string originalName;

        /// <summary>
        ///     Gets the coordinates of the inner area
        /// </summary>
        public RectLatLng InnerCoordinates => new RectLatLng(lat_inner_1, lon_inner_1, lon_inner_2 - lon_inner_1,
                                                             -lat_inner_2 + lat_inner_1);


        /// <summary>
        ///     Determines whether this instance is sub area.
        /// </summary>
        /// <returns>
        ///     <c>true</c> if this instance is sub area; otherwise, <c>false</c>.
        /// </returns>
        public bool IsSubArea => VirtualID != ID;

        /// <summary>
        ///     Gets a value indicating whether this instance is used.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is used; otherwise, <c>false</c>.
        /// </value>
        public bool IsUsed => Values.Any(t => t != 0);

        /// <summary>
        /// Gets the coordinates of the outer area
        /// </summary>
        public RectLatLng OuterCoordinates => new RectLatLng(lat_outer_1, lon_outer_1, lon_outer_2 - lon_outer_1,
                                                             -lat_outer_2 + lat_outer_1);


        /// <summary>
        ///     Gets the values of the area.
        /// </summary>
        /// <value>
        ///     The values.
        /// </value>
        public byte [] Values
        {
            get
            {
                byte [] val = new byte [32];

                // Eight floats of 4 bytes each fill exactly 32 bytes; SetCoordinatesBytes reads
                // back this same order, so both must change together.
                Array.Copy(BitConverter.GetBytes(lat_inner_1), 0, val, 0, 4);
                Array.Copy(BitConverter.GetBytes(lon_inner_1), 0, val, 4, 4);
                Array.Copy(BitConverter.GetBytes(lat_inner_2), 0, val, 8, 4);
                Array.Copy(BitConverter.GetBytes(lon_inner_2), 0, val, 12, 4);
                Array.Copy(BitConverter.GetBytes(lat_outer_1), 0, val, 16, 4);
                Array.Copy(BitConverter.GetBytes(lon_outer_1), 0, val, 20, 4);
                Array.Copy(BitConverter.GetBytes(lat_outer_2), 0, val, 24, 4);
                Array.Copy(BitConverter.GetBytes(lon_outer_2), 0, val, 28, 4);

                return val;
            }
        }

        /// <summary>
        ///     Gets or sets the identifier.
        /// </summary>
        /// <value>
        ///     The identifier.
        /// </value>
        public int ID { get; set; }

        public int VirtualID { get; private set; }

        /// <summary>
        ///     Gets or sets the description.
        /// </summary>
        /// <value>
        ///     The description.
        /// </value>
        [Localizable(true)]
        public string Description
        {
            get => lbl_description.Text;
            set => lbl_description.Text = value;
        }

        /// <summary>
        ///     Sets the color of the area.
        /// </summary>
        /// <value>
        ///     The color of the area.
        /// </value>
        public System.Drawing.Color AreaColor
        {
            set => lbl_description.ForeColor = value;
        }

        /// <summary>
        ///     called when content is to be saved
        /// </summary>
        public event GenericDataHandler<int> SaveEvent;

        /// <summary>
        ///     called when content is to be deleted
        /// </summary>
        public event GenericDataHandler<int> DeleteEvent;

        /// <summary>
        ///     called when this might be active for map edit
        /// </summary>
        public event GenericDataHandler<int> FocusEvent;

        /// <summary>
        ///     Initializes a new instance of the <see cref="GeofenceAreaControl" /> class.
        /// </summary>
        public GeofenceAreaControl() { InitializeComponent(); }

        /// <summary>
        ///     Handles the Click event of the lbl_description control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void lbl_description_Click(object sender, EventArgs e)
        {
            FocusEvent?.Invoke(this, new GenericDataArgs<int>(ID));
        }


        /// <summary>
        ///     Handles the Load event of the GeofenceAreaControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void GeofenceAreaControl_Load(object sender, EventArgs e)
        {
            // This captures the designer or localized name only once, so later edits such as the
            // "(+)" suffix never become the base name.
            if (string.IsNullOrEmpty(originalName)) { originalName = lbl_description.Text; }
        }


        /// <summary>
        ///     Handles the Click event of the mbut_save control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void mbut_save_Click(object sender, EventArgs e) { SaveEvent?.Invoke(this, new GenericDataArgs<int>(ID)); }

        /// <summary>
        ///     Handles the Click event of the mbut_del control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void mbut_del_Click(object sender, EventArgs e) { DeleteEvent?.Invoke(this, new GenericDataArgs<int>(ID)); }


        /// <summary>
        ///     Clears the data.
        /// </summary>
        public void ClearData()
        {
            lat_inner_1 = lat_inner_2 = lon_inner_1 = lon_inner_2 = 0;
            lat_outer_1 = lat_outer_2 = lon_outer_1 = lon_outer_2 = 0;
            // The loop below also overwrites the description label, because it is a MetroLabel
            // too, so its text is saved first and put back afterwards.
            var info = lbl_description.Text;
            foreach (var but in Controls.OfType<MetroFramework.Controls.MetroLabel>()) { but.Text = "-"; }
            lbl_description.Text = info;
            // Once the name has been captured at load, it takes precedence over the current text,
            // dropping any "(+)" suffix added by SetAsExtention.
            if (!string.IsNullOrEmpty(originalName)) { lbl_description.Text = originalName; }
        }

        /// <summary>
        ///     Determines whether this instance is valid.
        /// </summary>
        /// <returns></returns>
        public bool IsValid() { return true; }

        /// <summary>
        ///     Sets the coordinates bytes.
        /// </summary>
        /// <param name="value">
        ///     The 32 bytes of the area: eight single precision values, inner corners first, then outer corners
        /// </param>
        public void SetCoordinatesBytes(byte[] value)
        {
            // Any other length is ignored silently and the current coordinates are kept.
            if (value.Length != 32) { return; }

            // The layout is fixed at 4-byte offsets in the same order the Values getter writes
            // them: inner lat1, lon1, lat2, lon2, then the outer four. BitConverter uses the
            // machine's byte order, so both sides must agree on it.
            lat_inner_1 = BitConverter.ToSingle(value, 00);
            lon_inner_1 = BitConverter.ToSingle(value, 04);
            lat_inner_2 = BitConverter.ToSingle(value, 08);
            lon_inner_2 = BitConverter.ToSingle(value, 12);
            lat_outer_1 = BitConverter.ToSingle(value, 16);
            lon_outer_1 = BitConverter.ToSingle(value, 20);
            lat_outer_2 = BitConverter.ToSingle(value, 24);
            lon_outer_2 = BitConverter.ToSingle(value, 28);

            // A zero in any inner coordinate is taken to mean an unset area. The whole area is
            // cleared, including the outer values already read, and the labels are reset.
            if (lat_inner_1 == 0 || lon_inner_1 == 0 || lat_inner_2 == 0 || lon_inner_2 == 0)
            {
                ClearData();
                return;
            }

            lbl_lat_1.Text = lat_inner_1.ToString(CultureInfo.InvariantCulture);
            lbl_lng_1.Text = lon_inner_1.ToString(CultureInfo.InvariantCulture);
            lbl_lat_2.Text = lat_inner_2.ToString(CultureInfo.InvariantCulture);
            lbl_lng_2.Text = lon_inner_2.ToString(CultureInfo.InvariantCulture);
        }


        public void SetCoordinatesFloats(double ilat1, double ilng1, double ilat2, double ilng2, double olat1,
                                         double olng1, double olat2, double olng2)
        {
            // Doubles are narrowed to float, so precision beyond about 7 significant digits is
            // lost before packing.
            lat_inner_1 = Convert.ToSingle(ilat1);
            lon_inner_1 = Convert.ToSingle(ilng1);
            lat_inner_2 = Convert.ToSingle(ilat2);
            lon_inner_2 = Convert.ToSingle(ilng2);
            lat_outer_1 = Convert.ToSingle(olat1);
            lon_outer_1 = Convert.ToSingle(olng1);
            lat_outer_2 = Convert.ToSingle(olat2);
            lon_outer_2 = Convert.ToSingle(olng2);

            // Only the inner corners are shown; the outer corners are stored but have no labels.
            lbl_lat_1.Text = lat_inner_1.ToString(CultureInfo.InvariantCulture);
            lbl_lng_1.Text = lon_inner_1.ToString(CultureInfo.InvariantCulture);
            lbl_lat_2.Text = lat_inner_2.ToString(CultureInfo.InvariantCulture);
            lbl_lng_2.Text = lon_inner_2.ToString(CultureInfo.InvariantCulture);
        }


        /// <summary>
        ///     Sets as extention.
        /// </summary>
        /// <param name="parentControl">The parent control.</param>
        public void SetAsExtention(GeofenceAreaControl parentControl)
        {
            // A parent whose VirtualID equals this ID would point back at this area, so that case,
            // like a null parent, makes this a standalone area.
            if (parentControl!=null && parentControl.VirtualID!= ID)
            {
                VirtualID = parentControl.VirtualID;
                logger.Log.Debug($"{originalName} set as extension of {parentControl.Description} (VIRTUAL OF {VirtualID})");
                lbl_description.Text = $"{originalName}(+)";
            }
            else
            {
                logger.Log.Debug($"{originalName} set as single area");
                VirtualID = ID;
                lbl_description.Text = originalName;
            }


        }


    }
}
