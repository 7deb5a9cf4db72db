/*
 * Draws a live countdown to TaxDate as text on a transparent, double-buffered control. The
 * constructor only sets up a one-second timer, so the text keeps changing only after Start is
 * called. Each tick invalidates the control, and OnPaint works out the remaining time again from
 * the current clock. Dispose releases the timer together with the designer container.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace SkinControl.SkinControl.SkinControls.SkinTimer
{
    public class SkinTimer : Control
    {
        private System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Left unset, this holds DateTime.MinValue, so the remaining time is negative and OnPaint
        /// shows the ended text unless today's date matches.
        /// </summary>
        private DateTime mTaxDate;
        public DateTime TaxDate
        {
            get { return mTaxDate; }
            set { mTaxDate = value; }
        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// 计数控件
        /// </summary>
        public SkinTimer()
            : base()
        {
            InitializeComponent();
            // This must run before BackColor is set to Transparent, because Control rejects a
            // transparent back color unless SupportsTransparentBackColor is enabled.
            SetStyles();
            BackColor = Color.Transparent;
            timer.Interval = 1000; // every second.
            timer.Tick += new EventHandler(OnTimerTick);
        }

        /// <summary>
        /// 开始计时
        /// </summary>
        public void Start()
        {
            // Without this call the control repaints only when Windows asks, so the countdown
            // appears frozen.
            timer.Start();
        }

        /// <summary>
        /// 计时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnTimerTick(object sender, EventArgs e)
        {
            // This only queues a repaint; the text is computed in OnPaint, so the timer keeps no
            // countdown state.
            this.Invalidate();
        }


        /// <summary>
        /// The OnPaint method
        /// </summary>
        /// <param name="pe"> A PaintEventArgs object containing all the data necessary to handle the Paint event. </param>
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            DateTime now = DateTime.Now;
            // Each part is truncated. A span of 1 day, 2 h, 3 min and 4.7 s shows 1, 2, 3 and 4,
            // and Days has no upper limit.
            TimeSpan ts = TaxDate - now;
            string text = "";
          
            if (ts >= TimeSpan.Zero)
            {
                text = ts.Days+"天 "+ts.Hours+"小时 "+ts.Minutes+"分 "+ts.Seconds+"秒";
            }
            else if (TaxDate.Date == now.Date)
            {
                text = "今天是计税日期";
            }
            else
            {
                text = "已结束";
            }
            // Text is drawn at the top-left with no measuring, so a control that is too small cuts
            // it off.
            using (SolidBrush brush = new SolidBrush(this.ForeColor))
                pe.Graphics.DrawString(text, Font, brush, new PointF(0, 0));
        }

        private void SetStyles()
        {
            // Double buffering, together with UserPaint and AllPaintingInWmPaint, keeps the
            // repaint each second from flickering.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            // A resize repaints the whole control.
            this.SetStyle(ControlStyles.ResizeRedraw, true);

            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.UpdateStyles();
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                // The timer was never added to components, so it has to be disposed here by
                // itself.
                timer.Dispose();
            }
            base.Dispose(disposing);
        }


        #region 组件设计器生成的代码
        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
