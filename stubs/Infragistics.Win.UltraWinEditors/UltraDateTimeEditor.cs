// Stand-in for Infragistics.Win.UltraWinEditors.UltraDateTimeEditor (vendor control library, not in the tree) over
// DateTimePicker: the value may be null, shown as the null text.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraDateTimeEditor : DateTimePicker, ISupportInitialize
    {
        private bool isNull;
        private string nullText = string.Empty;
        private bool readOnly;

        public UltraDateTimeEditor()
        {
            ShowCheckBox = true;
            Format = DateTimePickerFormat.Short;
        }

        /// <summary>The date, or null when none is given (the box is unchecked).</summary>
        public new object Value
        {
            get { return isNull ? null : (object)base.Value; }
            set
            {
                isNull = value == null || value is DBNull;
                Checked = !isNull;
                if (!isNull) base.Value = Convert.ToDateTime(value);
                isNull = !Checked;
                ShowNull();
            }
        }

        /// <summary>The date shown (the current date value even while null is shown).</summary>
        public DateTime DateTime { get { return base.Value; } }

        /// <summary>Text shown while the value is null.</summary>
        public string NullText
        {
            get { return nullText; }
            set { nullText = value ?? string.Empty; ShowNull(); }
        }

        /// <summary>When the drop-down button shows; a date picker always shows its button, so the setting is only kept.</summary>
        public ButtonDisplayStyle DropDownButtonDisplayStyle { get; set; }

        /// <summary>Whether the user may not change the date; a date picker has no read-only mode, so it takes no input (is disabled) while code still sets the date.</summary>
        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; Enabled = !value; }
        }

        public void BeginInit() { }

        public void EndInit() { ShowNull(); }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            isNull = ShowCheckBox && !Checked;
            ShowNull();
            base.OnValueChanged(eventargs);
        }

        // Mono's date picker ticks or clears its box without raising ValueChanged (Windows raises it).
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (ShowCheckBox && isNull == Checked) OnValueChanged(EventArgs.Empty);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (ShowCheckBox && isNull == Checked) OnValueChanged(EventArgs.Empty);
        }

        private void ShowNull()
        {
            if (isNull)
            {
                Format = DateTimePickerFormat.Custom;
                CustomFormat = "'" + nullText.Replace("'", "''") + "'";
            }
            else
            {
                Format = DateTimePickerFormat.Short;
            }
        }
    }
}
