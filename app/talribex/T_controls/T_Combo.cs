using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace talribex.T_controls
{
	/// <summary>
	///     Rappresenta una combobox derivata da "standard".
	/// </summary>
	public class T_Combo : ComboBox
	{
		/// <summary>
		///     Valore della proprietà <see cref="AutoDropDownWidth" />.
		/// </summary>
		private bool autoDropDownWidth;

		/// <summary>
		///     Costruttore della classe.
		/// </summary>
		public T_Combo()
		{
		}

		/// <summary>
		///     Se impostato a true adatta la larghezza del dropdown in base al contenuto.
		/// </summary>
		[Description("Impostato a true adatta la larghezza del dropdown in base al contenuto. NOTA: FUNZIONA SOLO CON DATASOURCE")]
		[Category("Colors")]
		public bool AutoDropDownWidth
		{
			get { return autoDropDownWidth; }
			set
			{
				autoDropDownWidth = value;
				// Setting the property to false keeps the width that was last computed.
				if (value)
				{
					UpdateDropDownWidth();
				}
			}
		}

		/// <summary>
		///     Genera l'evento "DataSourceChanged".
		/// </summary>
		/// <param name="e">
		///     Un oggetto della classe <see cref="EventArgs" /> contente le informazioni relative all'evento.
		/// </param>
		protected override void OnDataSourceChanged(EventArgs e)
		{
			base.OnDataSourceChanged(e);
			// The width is recalculated only when the data source changes, so items added directly
			// to Items do not trigger it.
			if (autoDropDownWidth)
			{
				UpdateDropDownWidth();
			}
		}

		/// <summary>
		/// Calcola il valore da attribuire a <see cref="ComboBox.DropDownWidth" /> a seconda del contenuto di <see cref="ComboBox.Items">Items</see>.
		/// </summary>
		private void UpdateDropDownWidth()
		{
			// With no items, DropDownWidth is left at its previous value.
			if (Items.Count == 0)
			{
				return;
			}

			int widest = 0;
			foreach (object current in Items)
			{
				// The width is in pixels and uses the control's current Font and each item's
				// displayed text.
				int width = TextRenderer.MeasureText(GetItemText(current), Font).Width;
				if (width > widest)
				{
					widest = width;
				}
			}
			DropDownWidth = widest;
		}
	}
}
