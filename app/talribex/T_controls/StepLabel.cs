/*
 * Shows one caption at a time from a list of steps, each with its own text color. LoadStrings must
 * run before SetColor or Show, because it creates the step and color arrays that both of them
 * index by position. Colors start black, SetColor changes one entry, and Show applies the text and
 * color stored at an index.
 */
namespace talribex.T_controls
{
    using System.Drawing;
    using System.Windows.Forms;
    using SolvoBex;

    public class StepLabel : Label
    {
        private System.Drawing.Color[] colors;
        private string[] steps;
        private System.ComponentModel.IContainer components;

        [PluginLoader]
        public StepLabel()
        {
            this.BuildDialog();
        }

        [PluginLoader]
        public void LoadStrings(string[] _steps)
        {
            this.steps = _steps;
            // The color array has the same length as the step array, so an index checked against
            // colors also fits steps.
            this.colors = new Color[_steps.Length];
            for (int i = 0; i < this.colors.Length; i++)
            {
                this.colors[i] = Color.Black;
            }
        }

        [PluginLoader]
        public void SetColor(int index, System.Drawing.Color color)
        {
            // An index at or past the end is ignored; with three steps, SetColor(3, ...) changes
            // nothing.
            if (index < this.colors.Length)
            {
                this.colors[index] = color;
            }
        }

        [PluginLoader]
        public void Show(int index)
        {
            if (index < this.colors.Length)
            {
                // When the index is out of range, the label keeps its previous text and color.
                this.Text = this.steps[index];
                this.ForeColor = this.colors[index];
            }
        }

        /// <summary>
        /// Clean the resource allocated bythe current file.
        /// <para>Private components are removed from memory</para>
        /// </summary>
        /// <param name="disposing">Value indicates if the system is disposing the resource</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This Method Define the Diaglog Structure
        /// </summary>
        private void BuildDialog()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);
        }
    }
}
