using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace talribex.T_controls
{
	/// <summary>
	///     Rappresenta un pulsante in grado di lampeggiare.
	/// </summary>
	public class T_Button : CustomButton
	{
		/// <summary>
		///     Timer utilizzato per gestire il lampeggiamento.
		/// </summary>
		private Timer blinkingTimer;

		/// <summary>
		///     Consente di determinare se il pulsante è abilitato.
		/// </summary>
		private bool enabled = true;

		/// <summary>
		///     Tiene traccia dello stato del lampeggiamento (on/off), alternando i colori
		///     di BackColor e ForeColor.
		/// </summary>
		private bool flgLink;

		/// <summary>
		///     Numero di lampeggiamenti mancanti.
		/// </summary>
		private int missingBlinking;

		/// <summary>
		///     Intervallo in millisecondi tra un cambio di colore e il successivo durante il lampeggiamento.
		/// </summary>
		private int tempo;

		/// <summary>
		///     Testo da visualizzare in un errore nel caso in cui un utente tenti di premere il pulsante e il pulsante sia
		///     disabilitato.
		/// </summary>
		private string textWhileDesabled;

		/// <summary>
		///     Colore di sfondo utilizzato per quando il pulsante è abilitato.
		/// </summary>
		private Color vecchioBAckColor;

		/// <summary>
		///     Colore di sfondo usato quando il pulsante viene disabilitato.
		/// </summary>
		private Color vecchioBAckColorDisabled;

		/// <summary>
		///     Colore utilizzato per la scritta quando il pulsante è abilitato.
		/// </summary>
		private Color vecchioForeColor;

		/// <summary>
		///     Colore utilizzato per la scritta quando il pulsante viene disabilitato.
		/// </summary>
		private Color vecchioForeColorDisabled;

		/// <summary>
		///     Costruttore della classe.
		/// </summary>
		public T_Button()
		{
			// Duration must be set before blinking starts, because the timer reads it only when it
			// is created.
			Duration = 500;
			DisabledMessage = string.Empty;
			NormalBackColor = Consts.BUTTON_BACK_COLOR;
			NormalForeColor = Consts.BUTTON_FORE_COLOR;
			BlinkBackColor = Consts.BUTTON_BACK_BLINK_COLOR;
			BlinkForeColor = Consts.BUTTON_FORE_BLINK_COLOR;
			DisabledBackColor = Consts.BUTTON_BACK_COLOR_WHEN_DISABLED;
			DisabledForeColor = Consts.BUTTON_FORE_COLOR_WHEN_DISABLED;
			// Enabled is set through the property so that the normal colours are applied and
			// EnabledChanged is raised once at construction.
			Enabled = true;
			Blinking = false;
			ForeColor = vecchioForeColor;
		}

		/// <summary>
		///     Evento scatenato nel momento in cui cambia la proprietà <see cref="Enabled" />.
		/// </summary>
		public event EventHandler EnabledChanged;

		/// <summary>
		///     Colore di sfondo utilizzato durante il lampeggiamento.
		/// </summary>
		[Category("Colors")]
		public Color BlinkBackColor { get; set; }

		/// <summary>
		///     Colore della scritta del pulsante utilizzato durante il lampeggiamento.
		/// </summary>
		[Category("Colors")]
		public Color BlinkForeColor { get; set; }

		/// <summary>
		///     Numero di lampeggiamenti da attuare.
		///     Con un valore minore o uguale a zero il pulsante lampeggia finché il lampeggiamento non viene fermato.
		/// </summary>
		public int BlinkingTimesLimit { get; set; }

		/// <summary>
		///     Intervallo in millisecondi tra un cambio di colore e il successivo durante il lampeggiamento.
		/// </summary>
		public int Duration
		{
			get { return tempo; }
			set { tempo = value; }
		}

		/// <summary>
		///     Messaggio di errore da visualizzare nel caso in cui l'utente provi a premere il pulsante mentre
		///     quest'ultimo è disabilitato.
		/// </summary>
		[DefaultValue(null)]
		public string DisabledMessage
		{
			get { return textWhileDesabled; }
			set { textWhileDesabled = value; }
		}

		/// <summary>
		///     Lampeggia
		/// </summary>
		[Browsable(false)]
		public bool Blinking
		{
			// The button is blinking exactly when a timer exists; the setter below keeps this true
			// by disposing the timer and setting it to null together.
			get { return blinkingTimer != null; }
			set
			{
				// si assicura che il lampeggiamento venga gestito solo se il
				// pulsante non viene disabilitato.
				if (!enabled)
				{
					// While the button is disabled, requests to start or stop blinking are
					// ignored. The Enabled setter stops blinking before clearing the field, so
					// this check does not block it.
					return;
				}

				if (value)
				{
					if (blinkingTimer != null)
					{
						// A second start request while already blinking keeps the current timer
						// and count, and does not reset them.
						return;
					}

					// The limit is copied when blinking starts, so changing BlinkingTimesLimit
					// later only affects the next start. A value of zero or less makes the tick
					// handler never count down.
					missingBlinking = BlinkingTimesLimit;
					blinkingTimer = new Timer
					{
						Interval = Duration
					};
					blinkingTimer.Tick += BlinkingTimer_Tick;
					blinkingTimer.Start();
				}
				else
				{
					if (blinkingTimer != null)
					{
						blinkingTimer.Stop();
						blinkingTimer.Dispose();
						blinkingTimer = null;
					}

					// Stopping always restores the normal colours, even if the last tick left the
					// blink colours showing.
					missingBlinking = 0;
					BackColor = vecchioBAckColor;
					ForeColor = vecchioForeColor;
				}
			}
		}

		/// <summary>
		///     Indica se il pulsante è abilitato.
		/// </summary>
		public bool Enabled
		{
			get { return enabled; }
			set
			{
				// The base control is always kept enabled, so clicks still reach OnClick and the
				// disabled message can be shown. The disabled look comes only from the colours
				// below.
				base.Enabled = true;

				if (!value)
				{
					// This runs while the enabled field is still true; after that assignment the
					// Blinking setter would return early and the timer would keep running.
					Blinking = value;
				}

				BackColor = value ? vecchioBAckColor : vecchioBAckColorDisabled;
				ForeColor = value ? vecchioForeColor : vecchioForeColorDisabled;

				enabled = value;
				EnabledChanged?.Invoke(this, new EventArgs());
			}
		}

		/// <summary>
		///     Colore di sfondo del pulsante quando è disabilitato.
		/// </summary>
		[Category("Colors")]
		public Color DisabledBackColor
		{
			get { return vecchioBAckColorDisabled; }
			set
			{
				vecchioBAckColorDisabled = value;

				if (!enabled)
				{
					BackColor = value;
				}
			}
		}

		/// <summary>
		///     Colore della scritta del pulsante quando quest'ultimo è disabilitato.
		/// </summary>
		[Category("Colors")]
		public Color DisabledForeColor
		{
			get { return vecchioForeColorDisabled; }
			set
			{
				vecchioForeColorDisabled = value;
				// This also reapplies the normal text colour when the button is enabled.
				ForeColor = !enabled ? value : vecchioForeColor;
			}
		}

		/// <summary>
		///     Colore di sfondo del pulsante quando è abilitato e non lampeggia.
		/// </summary>
		[Category("Colors")]
		public Color NormalBackColor
		{
			get { return vecchioBAckColor; }
			set
			{
				vecchioBAckColor = value;

				if (enabled)
				{
					BackColor = value;
				}
			}
		}

		/// <summary>
		///     Colore della scritta del pulsante quando <see cref="Enabled" /> è true.
		/// </summary>
		[Category("Colors")]
		public Color NormalForeColor
		{
			get { return vecchioForeColor; }
			set
			{
				vecchioForeColor = value;

				if (enabled)
				{
					ForeColor = value;
				}
			}
		}

		/// <summary>
		///     Esegue il lampeggiamento del pulsante.
		/// </summary>
		/// <param name="sender">Indica l'oggetto che ha scatenato l'evento.</param>
		/// <param name="e">Contiente le informazioni relative all'evento.</param>
		private void BlinkingTimer_Tick(object sender, EventArgs e)
		{
			BackColor = flgLink ? vecchioBAckColor : BlinkBackColor;
			ForeColor = flgLink ? vecchioForeColor : BlinkForeColor;
			flgLink = !flgLink;

			// Ticks alternate between blink colours and normal colours, and only a tick that
			// returns to the normal colours counts. For example, a limit of 3 with Duration 500
			// gives 6 ticks, about 3 seconds, and ends on the normal colours.
			if (missingBlinking <= 0 || flgLink)
			{
				return;
			}

			missingBlinking--;

			if (missingBlinking == 0)
			{
				// Stopping from inside the tick disposes the timer that raised this event. No
				// further ticks follow.
				Blinking = false;
			}
		}

		/// <summary>
		///     Genera l'evento "click" se si è premuto il pulsante.
		/// </summary>
		/// <param name="e">Contiene le informazioni relative all'evento.</param>
		protected override void OnClick(EventArgs e)
		{
			// While disabled, Click is never raised. Only the message is shown, and only when it
			// is neither null nor empty.
			if (enabled)
			{
				base.OnClick(e);
				return;
			}

			if (!string.IsNullOrEmpty(textWhileDesabled))
			{
				DialogResult dialogResult = MessageBox.Show(textWhileDesabled);
			}
		}

		/// <summary>
		///     Genera l'evento "doubleclick" se si è premuto il pulsante.
		/// </summary>
		/// <param name="e">Contiene le informazioni relative all'evento.</param>
		protected override void OnDoubleClick(EventArgs e)
		{
			// Double-clicks are dropped silently while disabled, and no message is shown.
			if (enabled)
			{
				base.OnDoubleClick(e);
			}
		}

		/// <summary>
		///     Rilascia le risorse utilizzate dal pulsante, compreso il timer del lampeggiamento.
		/// </summary>
		/// <param name="disposing">true per rilasciare anche le risorse gestite.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && blinkingTimer != null)
			{
				blinkingTimer.Stop();
				blinkingTimer.Dispose();
				blinkingTimer = null;
			}

			base.Dispose(disposing);
		}

		#region ResetXXXColor

		/// <summary>
		///     Ripristina <see cref="BlinkBackColor" />.
		/// </summary>
		public void ResetBlinkBackColor()
		{
			BlinkBackColor = Consts.BUTTON_BACK_BLINK_COLOR;
		}

		/// <summary>
		///     Ripristina <see cref="BlinkForeColor" />.
		/// </summary>
		public void ResetBlinkForeColor()
		{
			BlinkForeColor = Consts.BUTTON_FORE_BLINK_COLOR;
		}

		/// <summary>
		///     Ripristina <see cref="DisabledBackColor" />.
		/// </summary>
		public void ResetDisabledBackColor()
		{
			vecchioBAckColorDisabled = Consts.BUTTON_BACK_COLOR_WHEN_DISABLED;
		}

		/// <summary>
		///     Ripristina <see cref="DisabledForeColor" />.
		/// </summary>
		public void ResetDisabledForeColor()
		{
			vecchioForeColorDisabled = Consts.BUTTON_FORE_COLOR_WHEN_DISABLED;
		}

		/// <summary>
		///     Ripristina <see cref="NormalBackColor" />.
		/// </summary>
		public void ResetNormalBackColor()
		{
			vecchioBAckColor = Consts.BUTTON_BACK_COLOR;
		}

		/// <summary>
		///     Ripristina <see cref="NormalForeColor" />.
		/// </summary>
		public void ResetNormalForeColor()
		{
			vecchioForeColor = Consts.BUTTON_FORE_COLOR;
		}

		#endregion

		#region SerializeXXXColor

		/// <summary>
		///     Indica se una proprietà relativa ad un colore debba o meno essere serializzata.
		/// </summary>
		/// <returns>true se il colore dell'oggetto è diverso da quello di default, false altrimenti.</returns>
		public bool ShouldSerializeBlinkBackColor()
		{
			return BlinkBackColor != Consts.BUTTON_BACK_BLINK_COLOR;
		}

		/// <summary>
		///     Indica se una proprietà relativa ad un colore debba o meno essere serializzata.
		/// </summary>
		/// <returns>true se il colore dell'oggetto è diverso da quello di default, false altrimenti.</returns>
		public bool ShouldSerializeBlinkForeColor()
		{
			return BlinkForeColor != Consts.BUTTON_FORE_BLINK_COLOR;
		}

		/// <summary>
		///     Indica se una proprietà relativa ad un colore debba o meno essere serializzata.
		/// </summary>
		/// <returns>true se il colore dell'oggetto è diverso da quello di default, false altrimenti.</returns>
		public bool ShouldSerializeDisabledBackColor()
		{
			return vecchioBAckColorDisabled != Consts.BUTTON_BACK_COLOR_WHEN_DISABLED;
		}

		/// <summary>
		///     Indica se una proprietà relativa ad un colore debba o meno essere serializzata.
		/// </summary>
		/// <returns>true se il colore dell'oggetto è diverso da quello di default, false altrimenti.</returns>
		public bool ShouldSerializeDisabledForeColor()
		{
			return vecchioForeColorDisabled != Consts.BUTTON_FORE_COLOR_WHEN_DISABLED;
		}

		/// <summary>
		///     Indica se una proprietà relativa ad un colore debba o meno essere serializzata.
		/// </summary>
		/// <returns>true se il colore dell'oggetto è diverso da quello di default, false altrimenti.</returns>
		public bool ShouldSerializeNormalBackColor()
		{
			return vecchioBAckColor != Consts.BUTTON_BACK_COLOR;
		}

		/// <summary>
		///     Indica se una proprietà relativa ad un colore debba o meno essere serializzata.
		/// </summary>
		/// <returns>true se il colore dell'oggetto è diverso da quello di default, false altrimenti.</returns>
		public bool ShouldSerializeNormalForeColor()
		{
			return vecchioForeColor != Consts.BUTTON_FORE_COLOR;
		}

		#endregion
	}
}
