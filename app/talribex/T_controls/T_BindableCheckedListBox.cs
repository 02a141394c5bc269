/*
 * Exposes the check states of a CheckedListBox as one bindable integer bit mask, where item i maps
 * to bit value 2^i. Reading Value rebuilds the mask from the current check states, and writing
 * Value checks or unchecks each item from the mask. Items must therefore be loaded, for example
 * through DataSource and DisplayMember, before a write has any visible effect.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace talribex.T_controls
{
    public class T_BindableCheckedListBox : CheckedListBox
    {
        #region variables

        /// <summary>
        /// Bit mask behind Value; bits for positions at or beyond Items.Count are kept as they are
        /// by both the getter and the setter.
        /// </summary>
        private int _value;

        private System.ComponentModel.IContainer components = null;

        #endregion variables

        #region Constructor

        public T_BindableCheckedListBox()
        {
            // A single click toggles an item's check, with no earlier click needed to select it.
            CheckOnClick = true;
        }

        #endregion Constructor

        #region property

        [Bindable(true)]
        [Browsable(true)]
        public new int Value
        {
            get
            {
                try
                {
                    // sum walks the powers of two 1, 2, 4, ... for items 0, 1, 2. Example: three
                    // items with items 0 and 2 checked and an old _value of 2 go 3, then 1, then
                    // 5, so the getter returns 5.
                    int sum = 1;

                    for (int i = 0; i < Items.Count; i++)
                    {
                        if (GetItemChecked(i))
                        {
                            this._value |= sum;
                        }
                        else if ((this._value & sum) != 0)
                        {
                            // Subtracting clears the bit here because the test above has just
                            // shown that it is set.
                            this._value -= sum;
                        }

                        // In the default unchecked context, sum reaches int.MinValue at item 31
                        // and 0 from item 32 on, so those later items map to no bit.
                        sum *= 2;
                    }
                }
                catch (ArgumentException err)
                {
                    throw err;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                return _value;
            }
            set
            {
                // Stored before the loop, so bits with no matching item are kept and the next read
                // starts from them.
                this._value = value;
                try
                {
                    int sum = 1;

                    for (int i = 0; i < Items.Count; i++)
                    {
                        // Example: value 5 with three items checks items 0 and 2 and unchecks item
                        // 1.
                        if ((_value & sum) != 0)
                        {
                            this.SetItemCheckState(i, System.Windows.Forms.CheckState.Checked);
                        }
                        else
                        {
                            this.SetItemCheckState(i, System.Windows.Forms.CheckState.Unchecked);
                        }

                        sum *= 2;
                    }
                }
                catch (ArgumentException err)
                {
                    throw err;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        [Browsable(true),
         RefreshProperties(RefreshProperties.All),
         DefaultValue(""),
         AttributeProvider(typeof(IListSource))]
        public new object DataSource
        {
            // Passes straight through to the base list; the new declarations only add designer
            // attributes.
            get { return base.DataSource; }
            set { base.DataSource = value; }
        }

        [Browsable(true),
         EditorAttribute("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor)),
           TypeConverterAttribute("System.Windows.Forms.Design.DataMemberFieldConverter, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a"),
         DefaultValue("")]
        public new string DisplayMember
        {
            get { return base.DisplayMember; }
            set { base.DisplayMember = value; }
        }

        #endregion property

        #region function

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion function
    }
}
