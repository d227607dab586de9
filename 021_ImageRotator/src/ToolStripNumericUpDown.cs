using System;
using System.Windows.Forms;

namespace ImageRotator
{
    /// <summary>
    /// A NumericUpDown hosted in a tool strip. Its value and its ValueChanged event are passed
    /// through.
    /// </summary>
    public class ToolStripNumericUpDown : ToolStripControlHost
    {
        public ToolStripNumericUpDown() : base(new NumericUpDown()){}
        public NumericUpDown NumericUpDownControl {
            get { return Control as NumericUpDown; } 
        }

        public decimal Value {
            get { return NumericUpDownControl.Value; }
            // Clamps the value to the control's range. Assigning an out-of-range value directly
            // would throw. Example: with range 0 to 100, assigning 150 stores 100.
            set { NumericUpDownControl.Value = Math.Max(NumericUpDownControl.Minimum, Math.Min(NumericUpDownControl.Maximum, value)); } 
        }

        protected override void OnSubscribeControlEvents(Control c)
        {
            // The base method subscribes the host's standard events, so it runs before the value
            // handler is added.
            base.OnSubscribeControlEvents(c);

            // Cast the control to a NumericUpDown control.
            NumericUpDown numericUpDown = (NumericUpDown)c;

            // Add the event.
            numericUpDown.ValueChanged += new EventHandler(OnValueChanged);
        }

        protected override void OnUnsubscribeControlEvents(Control c)
        {
            // Call the base method so the basic events are unsubscribed.
            base.OnUnsubscribeControlEvents(c);

            // Cast the control to a NumericUpDown control.
            NumericUpDown numericUpDown = (NumericUpDown)c;

            // Remove the event.
            numericUpDown.ValueChanged -= new EventHandler(OnValueChanged);
        }

        /// <summary>
        /// Raised with this host as the sender rather than the inner control, so listeners see the
        /// tool strip item.
        /// </summary>
        public event EventHandler ValueChanged;
        private void OnValueChanged(object sender, EventArgs e)
        {
            if (ValueChanged != null)
                ValueChanged(this, e);
        }
    }
}
