/*
 * Holds a label's color style as stored text fields (color name, back color name, hatch flag,
 * hatch style text) and turns them into GDI+ colors and brushes. ForeColor and BackColor read
 * those names through a color converter, falling back to Transparent, and write them back as
 * Color.Name. The same values move to and from preview controls and label pickers, so one stored
 * style feeds both painting and editing.
 */
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

    public class ColorStyle : LabelData
    {
      public ColorStyle(PlannerDatabase dlm)   : base(dlm) { _construct(); }
      public ColorStyle(ColorStyle oSample) : base(oSample) { _construct(); }
      public ColorStyle(DataRow oRow)       : base(oRow) { }
      
      private void _construct() {
      }

        /// <summary>
        /// Returns a hatch brush built from fore color, back color and hatch style when IsHatch is
        /// set, else a solid fore-color brush; Brush is IDisposable, so the caller should dispose
        /// it.
        /// </summary>
        public virtual Brush CreateBrush()
        {
            if (IsHatch)
                return new HatchBrush(base.HatchStyle, ForeColor, BackColor);
            else
                return new SolidBrush(ForeColor);
        }

        /// <summary>
        /// Copies the raw stored names and flag rather than the converted colors, so no
        /// color-to-name conversion happens on the way.
        /// </summary>
        public virtual void CopyContent(ColorStyle source)
        {
            this.ColorName = source.ColorName;
            this.IsHatch = source.IsHatch;
            this.BackColorName = source.BackColorName;
            this.HatchStyleText = source.HatchStyleText;
        }

        public virtual void ToLabelSampler(HatchPreviewControl rSampler)
        {
            rSampler.SetForeColor(ForeColor);
            // The hatch flag is handed over through SetUseBaseValues.
            rSampler.SetUseBaseValues(IsHatch);
            rSampler.SetBackColor(BackColor);
            rSampler.SetHatchStyle(base.HatchStyle);
        }

        public virtual void FromLabelSampler(HatchPreviewControl rSampler)
        {
            ForeColor = rSampler.GetForeColor();
            IsHatch = rSampler.GetIsHatch();
            BackColor = rSampler.GetBackColor();
            HatchStyle = rSampler.GetHatchStyle();
        }

        /// <summary>
        /// Reads the same four values in the same order as FromLabelSampler.
        /// </summary>
        public virtual void FromLabelPickerEntry(HatchPreviewControl rEntry) {
          ForeColor      = rEntry.GetForeColor();
          IsHatch        = rEntry.GetIsHatch();
          BackColor      = rEntry.GetBackColor();            
          HatchStyle     = rEntry.GetHatchStyle();
        }
        
        public virtual void AddToLabelPicker(LabelComboEditor rSampler, string sText, object oTag)
        {
            // Only the hatch overload gets back color and style; a solid style passes just its
            // fore color.
            if ( IsHatch )
                rSampler.AddLabel(sText, oTag, ForeColor, BackColor, base.HatchStyle);
            else
                rSampler.AddLabel(sText, oTag, ForeColor);
        }

        public virtual Color ForeColor {
            get {
                return SyncItemRecord.ColorConverter.ToColor(ColorName, Color.Transparent);
            }
            set {
                // Stores Color.Name, which is the known name for a named color (Color.Red gives
                // "Red") and a hex ARGB string otherwise.
                ColorName = value.Name;
            }
        }

        public virtual Color BackColor {
            get {
                return SyncItemRecord.ColorConverter.ToColor(BackColorName, Color.Transparent );
            }
            set {
                BackColorName = value.Name;
            }
        }

        /// <summary>
        /// Only the setter is overridden, so reads keep the base getter while writes store the
        /// enum's text name.
        /// </summary>
        public override HatchStyle HatchStyle {
            set {
                HatchStyleText = value.ToString();
            }
        }

    }
