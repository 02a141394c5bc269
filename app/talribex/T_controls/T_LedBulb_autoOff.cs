using System;
using System.Windows.Forms;

namespace talribex.T_controls
{
    /// <summary>Implementa un led che si spegne da solo</summary>
    public class T_LedBulb_autoOff : T_LedBulb
    {
        /// <summary>
        /// Every expiry of the timeout calls Off.
        /// </summary>
        public T_LedBulb_autoOff()
        {
            _offTimer.Tick += offOnly;
        }

        /// <summary>Viene lanciato quando il led si accende</summary>
        public event EventHandler OnEvent;

        /// <summary>Timeout dopo il quale viene spento</summary>
        public int AutoOffTimeout { get { return _offTimer.Interval; } set { _offTimer.Interval = value; } }

        /// <summary>
        /// Interval in milliseconds. AutoOffTimeout reads and writes it directly, and a Windows
        /// Forms timer starts at 100 ms.
        /// </summary>
        private System.Windows.Forms.Timer _offTimer = new System.Windows.Forms.Timer();

        private void offOnly(object sender, EventArgs e)
        {
            Off();
        }

        /// <summary>Spegne il led</summary>
        ///<example>
        ///codice di esempio main.vb
        ///<code>
        ///Private Sub T_ledBulbBit1_ValueChanged(ByVal sender As System.Object, ByVal e As System.EventArgs) Handles T_ledBulb_autoOff1.OnEvent
        ///    Console.WriteLine(sender.ToString + "  " + e.ToString)
        ///End Sub
        ///</code>
        ///</example>
        public override void Off()
        {
            // Stops the timeout so a pending tick cannot fire after the lamp is already off.
            _offTimer.Stop();
            base.Off();
        }
        
        /// <summary> Accende il led
        /// </summary>///<example>
        ///codice di esempio main.vb
        ///<code>
        ///Private Sub T_ledBulbBit1_ValueChanged(ByVal sender As System.Object, ByVal e As System.EventArgs) Handles T_ledBulb_autoOff1.OnEvent
        ///    Console.WriteLine(sender.ToString + "  " + e.ToString)
        ///End Sub
        ///</code>
        ///</example>
        public override void On()
        {
            // Stop then Start restarts the full timeout from now, so repeated calls keep the lamp
            // lit longer. OnEvent is raised before base.On, so handlers still see the previous
            // state.
            _offTimer.Stop();
            _offTimer.Start();
            OnEvent?.Invoke(this, EventArgs.Empty);
            base.On();
        }
    }

}
