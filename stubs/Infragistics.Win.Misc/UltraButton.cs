// Stand-in for Infragistics.Win.Misc.UltraButton (vendor control library, not in the tree) over Button: an appearance
// and auto-repeat (clicks repeat while the button is held down).
using System;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.Misc
{
    public class UltraButton : Button
    {
        private Appearance appearance;
        private Timer repeatTimer;

        public new Appearance Appearance
        {
            get { return appearance; }
            set { appearance = value; AppearanceUse.Follow(this, value); }
        }

        /// <summary>Repeats Click while the left mouse button is held on the button.</summary>
        public bool AutoRepeat { get; set; }

        /// <summary>Milliseconds before the first repeat.</summary>
        public int AutoRepeatDelay { get; set; } = 500;

        /// <summary>Milliseconds between repeats.</summary>
        public int AutoRepeatInterval { get; set; } = 100;

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            AppearanceUse.Apply(this, appearance);
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);
            if (AutoRepeat && mevent.Button == MouseButtons.Left)
            {
                if (repeatTimer == null)
                {
                    repeatTimer = new Timer();
                    repeatTimer.Tick += (s, e) =>
                    {
                        repeatTimer.Interval = Math.Max(1, AutoRepeatInterval);
                        if (ClientRectangle.Contains(PointToClient(Cursor.Position))) OnClick(EventArgs.Empty);
                    };
                }
                repeatTimer.Interval = Math.Max(1, AutoRepeatDelay);
                repeatTimer.Start();
            }
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            if (repeatTimer != null) repeatTimer.Stop();
            base.OnMouseUp(mevent);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && repeatTimer != null)
            {
                repeatTimer.Dispose();
                repeatTimer = null;
            }
            base.Dispose(disposing);
        }
    }
}
