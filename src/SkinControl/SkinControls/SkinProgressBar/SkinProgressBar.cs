/*
 * Custom-painted WinForms control that draws a horizontal bar split into three colored segments,
 * with widths proportional to three integer values, and a centered legend of color squares and
 * labels beneath it. The bar fills the top half of the control and the legend the bottom half.
 * Setting any of the three values calls Invalidate, so OnPaint recomputes every width. The color
 * setters only store the color, so a new color shows on the next repaint. The constructor starts
 * all three values at 1, which splits the bar into equal thirds.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SkinControl.SkinControl.SkinControls.SkinProgressBar
{
    public class SkinProgressBar : System.Windows.Forms.Control
    {
        #region Public Properties
        /// <summary>
        /// Weight of the middle segment, drawn right after UploadTax's segment; its legend label
        /// shows the value followed by a percent sign, so 40 reads "40%".
        /// </summary>
        public int NoUploadTax {
            get
            {
                return mNoUploadTax;
            }
            set
            {
                mNoUploadTax = value;
                 Invalidate();
               
            }
        }


        /// <summary>
        /// Weight of the leftmost segment, which always starts at x = 0.
        /// </summary>
        public int UploadTax
        {
            get
            {
                return mUploadTax;
            }
            set
            {
                mUploadTax = value;
                 Invalidate();
            }
        }

        /// <summary>
        /// Weight of the rightmost segment, placed after the other two.
        /// </summary>
        public int UploadingTax
        {
            get
            {
                return mUploadingTax;
            }
            set
            {
                mUploadingTax = value;
                 Invalidate();
            }
        }

        /// <summary>
        /// None of the three color setters invalidates, so a color change waits for the next
        /// repaint caused by a resize or value change.
        /// </summary>
        public Color NoUploadTaxColor
        {
            get
            {
                return mNoUploadTaxColor;
            }
            set
            {
                mNoUploadTaxColor = value;
            }
        }

        public Color UploadTaxColor
        {
            get
            {
                return mUploadTaxColor;
            }
            set
            {
                mUploadTaxColor = value;
            }
        }


        public Color UploadingTaxColor
        {
            get
            {
                return mUploadingTaxColor;
            }
            set
            {
                mUploadingTaxColor = value;
            }
        }

        #endregion



        #region Private Methods
     
        private void GetStaticWidth()
        {
        }
        #endregion


        #region Variable Declaration
        private Color mNoUploadTaxColor;
        private Color mUploadTaxColor;
        private Color mUploadingTaxColor;
        private System.ComponentModel.IContainer components = null;
        private int mNoUploadTax;
        private int mUploadTax;
        private int mUploadingTax;


        #endregion
        #region Constructor
        public SkinProgressBar()
        {
            // Creates the components container that Dispose releases.
            InitializeComponent();
            mNoUploadTax = 1;
            mUploadTax = 1;
            mUploadingTax = 1;

            this.SetStyles();
        }
        #endregion


        #region SetStyles
        private void SetStyles()
        {
            // Together these three styles route all drawing through OnPaint into an off-screen
            // buffer, avoiding flicker.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            // Needed because the segment widths and the legend position derive from Width and
            // Height; a resize must repaint them.
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            this.UpdateStyles();
        }
        #endregion


        #region OnPaint
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);

                int noUploadTaxWidth = 0;
                int uploadTaxWidth = 0;
                int uploadingTaxWidth = 0;

                string noUploadTaxText = "";
                string uploadTaxText = "";
                string uploadingTaxText = "";


                // Each width is Width * value / total in integer math, e.g. Width 300 with values
                // 2, 1 and 3 gives total 6 and widths 100, 50 and 150. Truncation can leave a gap
                // at the right end: Width 100 with 1, 1, 1 fills 99 pixels.
                int totalTax = UploadTax + UploadingTax + NoUploadTax;

                if (UploadTax > 0)
                {
                    uploadTaxWidth = this.Width * UploadTax / totalTax;
                }
                if (UploadingTax > 0)
                {
                    uploadingTaxWidth = this.Width * UploadingTax / totalTax;
                }
                if (NoUploadTax > 0)
                {
                    noUploadTaxWidth = this.Width * NoUploadTax / totalTax;
                }


                // The percent text is built only for a nonzero width, so a positive value that
                // truncates to 0 (Width 10, value 1 of total 100) gets neither a segment nor a
                // percentage.
                if (uploadTaxWidth > 0)
                {
                    uploadTaxText = UploadTax.ToString() + "%";
                    pe.Graphics.FillRectangle(new SolidBrush(mUploadTaxColor), 0, 0, uploadTaxWidth, this.Height / 2);
                }

                SizeF uploadTaxSizeF = pe.Graphics.MeasureString("Text: " + uploadTaxText, this.Font);
                
                // The legend width is estimated from the first label's measured width times three,
                // plus fixed padding, and then centered horizontally.
                int legendWidth = (int)(10+uploadTaxSizeF.Width)*3+40;
                int x = (this.Width-legendWidth)/2;

                // The 5-pixel square is vertically centered in the bottom half, e.g. Height 40
                // gives 20 + (20 - 5) / 2 = 27.
                pe.Graphics.FillRectangle(new SolidBrush(mUploadTaxColor), x, this.Height / 2 + (this.Height / 2 - 5) / 2, 5, 5);
                pe.Graphics.DrawString("Text: " + uploadTaxText, this.Font, new SolidBrush(this.ForeColor), x+10, this.Height / 2 + (this.Height / 2 - uploadTaxSizeF.Height) / 2);


                if (noUploadTaxWidth > 0)
                {
                    noUploadTaxText = NoUploadTax.ToString() + "%";
                    // This segment starts where the first segment ends.
                    pe.Graphics.FillRectangle(new SolidBrush(mNoUploadTaxColor), uploadTaxWidth, 0, noUploadTaxWidth, this.Height / 2);
                }

                SizeF noUploadTaxSizeF = pe.Graphics.MeasureString(LanguageRes.SkinControl_Name_BOGame_Info_unload + noUploadTaxText, this.Font);

                // Each square sits 20 pixels past the previous label's end, and its text sits 10
                // pixels past the square.
                pe.Graphics.FillRectangle(new SolidBrush(mNoUploadTaxColor), x+30+uploadTaxSizeF.Width, this.Height / 2 + (this.Height / 2 - 5) / 2, 5, 5);
                pe.Graphics.DrawString(LanguageRes.SkinControl_Name_BOGame_Info_unload + noUploadTaxText, this.Font, new SolidBrush(this.ForeColor), x+40+uploadTaxSizeF.Width, this.Height / 2 + (this.Height / 2 - noUploadTaxSizeF.Height) / 2);


                if (uploadingTaxWidth > 0)
                {
                    uploadingTaxText = UploadingTax.ToString() + "%";
                    // This segment starts after both earlier segments' widths.
                    pe.Graphics.FillRectangle(new SolidBrush(mUploadingTaxColor), uploadTaxWidth + noUploadTaxWidth, 0, uploadingTaxWidth, this.Height / 2);
                }

                SizeF uploadingTaxSizeF = pe.Graphics.MeasureString(LanguageRes.SkinControl_Name_BOGame_Info_Upload_Complete + uploadingTaxText, this.Font);

                pe.Graphics.FillRectangle(new SolidBrush(mUploadingTaxColor), x+60+uploadTaxSizeF.Width+noUploadTaxSizeF.Width, this.Height / 2 + (this.Height / 2 - 5) / 2, 5, 5);
                pe.Graphics.DrawString(LanguageRes.SkinControl_Name_BOGame_Info_Upload_Complete + uploadingTaxText, this.Font, new SolidBrush(this.ForeColor), x+70+uploadTaxSizeF.Width+noUploadTaxSizeF.Width, this.Height / 2 + (this.Height / 2 - uploadingTaxSizeF.Height) / 2);

        }
        #endregion

        #region Dispose
        /// <summary>
        /// Releases the designer container only on explicit disposal, not from a finalizer.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #endregion


        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
