using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SkinControl.SkinControl.SkinControls.SkinProgressBar
{
    /// <summary>
    /// Bar split into three shares of one total, drawn as segments in the top half with a centred
    /// legend of colour marks and percentages in the bottom half.
    /// </summary>
    public class SkinProgressBar : System.Windows.Forms.Control
    {
        #region Public Methods
        /// <summary>
        /// Setting any share repaints the bar; the colour setters below do not, so a colour change
        /// shows only at the next repaint.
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



        #region Public Methods
     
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
        #region Construcor
        public SkinProgressBar()
        {
            InitializeComponent();
            // All shares start at 1 so the total is never zero before the caller sets real values.
            mNoUploadTax = 1;
            mUploadTax = 1;
            mUploadingTax = 1;

            this.SetStyles();
        }
        #endregion


        #region SetStyles
        private void SetStyles()
        {
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            // Double buffering with all painting in WM_PAINT avoids flicker while the shares
            // change often.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            // ResizeRedraw is needed because every segment width and the legend position depend on
            // the current size.
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            this.UpdateStyles();
        }
        #endregion


        #region OnPaint
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);

                int mNoUploadTaxWidth = 0;
                int mUploadTaxWidth = 0;
                int mUploadingTaxWidth = 0;

                string mNoUploadTaxText = "";
                string mUploadTaxText = "";
                string mUploadingTaxText = "";


                // The three shares are summed as a total, so each share is a proportion of it; if
                // all three are set to zero this total is zero.
                int mTotalTaxWidth = UploadTax + UploadingTax + NoUploadTax;

                if (UploadTax > 0)
                {
                    // Multiplying before dividing keeps integer precision, e.g. width 300 with
                    // shares 1, 1, 1 gives 300 * 1 / 3 = 100 pixels each.
                    mUploadTaxWidth = this.Width * UploadTax / mTotalTaxWidth;
                }
                if (UploadingTax > 0)
                {
                    mUploadingTaxWidth = this.Width * UploadingTax / mTotalTaxWidth;
                }
                if (NoUploadTax > 0)
                {
                    mNoUploadTaxWidth = this.Width * NoUploadTax / mTotalTaxWidth;
                }


                if (mUploadTaxWidth > 0)
                {
                    // The percentage shown is the raw share value with a percent sign, so it reads
                    // as a true percentage only when the shares add up to 100.
                    mUploadTaxText = UploadTax.ToString() + "%";
                    pe.Graphics.FillRectangle(new SolidBrush(mUploadTaxColor), 0, 0, mUploadTaxWidth, this.Height / 2);
                }

                SizeF mUploadTaxSizeF = pe.Graphics.MeasureString("Text: " + mUploadTaxText, this.Font);
                
                // Legend width is estimated from the first label alone, three times over, plus the
                // gaps, e.g. a 60 pixel label gives (10 + 60) * 3 + 40 = 250.
                int mTotalWidth = (int)(10+mUploadTaxSizeF.Width)*3+40;
                int x = (this.Width-mTotalWidth)/2;

                // Each 5 by 5 colour mark is centred vertically within the bottom half, and its
                // label starts 10 pixels to its right.
                pe.Graphics.FillRectangle(new SolidBrush(mUploadTaxColor), x, this.Height / 2 + (this.Height / 2 - 5) / 2, 5, 5);
                pe.Graphics.DrawString("Text: " + mUploadTaxText, this.Font, new SolidBrush(this.ForeColor), x+10, this.Height / 2 + (this.Height / 2 - mUploadTaxSizeF.Height) / 2);


                if (mNoUploadTaxWidth > 0)
                {
                    mNoUploadTaxText = NoUploadTax.ToString() + "%";
                    // Segments are placed left to right in the order done, not yet sent, in
                    // progress, each starting where the previous one ended.
                    pe.Graphics.FillRectangle(new SolidBrush(mNoUploadTaxColor), mUploadTaxWidth, 0, mNoUploadTaxWidth, this.Height / 2);
                }

                SizeF mNoUploadTaxSizeF = pe.Graphics.MeasureString(LanguageRes.SkinControl_Name_BOGame_Info_unload + mNoUploadTaxText, this.Font);

                // The legend entries are laid out by adding the measured widths of the earlier
                // labels plus fixed 30 pixel steps.
                pe.Graphics.FillRectangle(new SolidBrush(mNoUploadTaxColor), x+30+mUploadTaxSizeF.Width, this.Height / 2 + (this.Height / 2 - 5) / 2, 5, 5);
                pe.Graphics.DrawString(LanguageRes.SkinControl_Name_BOGame_Info_unload + mNoUploadTaxText, this.Font, new SolidBrush(this.ForeColor), x+40+mUploadTaxSizeF.Width, this.Height / 2 + (this.Height / 2 - mNoUploadTaxSizeF.Height) / 2);


                if (mUploadingTaxWidth > 0)
                {
                    mUploadingTaxText = UploadingTax.ToString() + "%";
                    pe.Graphics.FillRectangle(new SolidBrush(mUploadingTaxColor), mUploadTaxWidth + mNoUploadTaxWidth, 0, mUploadingTaxWidth, this.Height / 2);
                }

                SizeF mUploadingTaxSizeF = pe.Graphics.MeasureString(LanguageRes.SkinControl_Name_BOGame_Info_Upload_Complete + mUploadingTaxText, this.Font);

                pe.Graphics.FillRectangle(new SolidBrush(mUploadingTaxColor), x+60+mUploadTaxSizeF.Width+mNoUploadTaxSizeF.Width, this.Height / 2 + (this.Height / 2 - 5) / 2, 5, 5);
                pe.Graphics.DrawString(LanguageRes.SkinControl_Name_BOGame_Info_Upload_Complete + mUploadingTaxText, this.Font, new SolidBrush(this.ForeColor), x+70+mUploadTaxSizeF.Width+mNoUploadTaxSizeF.Width, this.Height / 2 + (this.Height / 2 - mUploadingTaxSizeF.Height) / 2);

        }
        #endregion

        #region Dispose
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
