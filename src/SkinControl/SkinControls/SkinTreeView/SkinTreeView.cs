/*
 * Draws a two-level menu as a custom-painted control: top-level SkinTreeNode rows, each followed
 * by its child rows when expanded. OnPaint lays the rows out from top to bottom and writes each
 * node's Rectang, and the mouse handlers hit-test against those stored rectangles, so hit-testing
 * follows the layout of the most recent paint. OnMouseMove sets each node's MouserOver flag.
 * OnMouseClick flips isShowChildren and raises temOnClick with the clicked node as sender. Both
 * handlers then invalidate, and the next paint takes its colors, markers and layout from those
 * flags.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SkinControl.SkinControl.SkinControls.SkinTreeView
{
    /// <summary>
    /// 皮肤树形控件
    /// </summary>
    public class SkinTreeView : Control
    {
        /// <summary>
        /// 第一个皮肤
        /// </summary>
        public Color frist { get; set; }
        /// <summary>
        /// fristHot and secendHot are the top-level and child backgrounds for hot rows, meaning
        /// expanded or under the mouse; frist and secend are used for the other rows.
        /// </summary>
        public Color fristHot { get; set; }
        /// <summary>
        /// 第二个皮肤
        /// </summary>
        public Color secendHot { get; set; }
        /// <summary>
        /// 第二个皮肤
        /// </summary>
        public Color secend { get; set; }

        /// <summary>
        /// 展开按钮
        /// </summary>
        Image checkHot = RenderHelper.GetImageFromResourceStream("checkHot");

        /// <summary>
        /// Marker drawn at the right of expanded or hovered top-level rows, while checkHot is drawn
        /// on the rest; both images are loaded once per control instance.
        /// </summary>
        Image check = RenderHelper.GetImageFromResourceStream("check");

        /// <summary>
        /// 子菜单点击事件触发
        /// </summary>
        public event SkinControlChildItemOnClick temOnClick;

        /// <summary>
        /// Created empty by InitializeComponent and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 样式
        /// </summary>
        private void SetStyles()
        {
            // UserPaint with AllPaintingInWmPaint and OptimizedDoubleBuffer lets OnPaint draw
            // every row into a buffer, which avoids flicker from the invalidation on each mouse
            // move; ResizeRedraw repaints on resize because rows span the full Width.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            UpdateStyles();
        }
        /// <summary>
        /// Null until assigned; while it is null, OnPaint and both mouse handlers do nothing.
        /// </summary>
        List<SkinTreeNode> mNodes;
        /// <summary>
        /// 树上的节点
        /// </summary>
        public List<SkinTreeNode> Nodes
        {
            get { return mNodes; }
            // Only this setter repaints; changes to the other appearance properties show at the
            // next invalidation, such as a mouse move.
            set { mNodes = value;Invalidate(); }
        }

        public SkinTreeView()
        {
            InitializeComponent();
            SetStyles();
            // SecondHeight is not set here and stays zero until assigned, and it is the height
            // each child row is drawn with.
            this.mFirstHeight = 43;
            this.mFirstBackColor = Color.FromArgb(39, 50, 56);
            this.mSecondBackColor = Color.FromArgb(45, 58, 66); 
        }
        /// <summary>
        /// Left offset for top-level icons and text; child text starts at twice this value.
        /// </summary>
        int mLeftPadding = 0;
        public int LeftPadding
        {
            get { return mLeftPadding; }
            set { mLeftPadding = value; }
        }
        Color mTextColor;
        public Color TextColor
        {
            get { return mTextColor; }
            set { mTextColor = value; }
        }
        Color mTextHotColor;
        public Color TextHotColor
        {
            get { return mTextHotColor; }
            set { mTextHotColor = value; }
        }
        Color mLineColor;
        public Color LineColor
        {
            get { return mLineColor; }
            set { mLineColor = value; }
        }
        Font mTextFont;
        public Font TextFont
        {
            // Falls back to the control's Font while no font has been assigned.
            get { return mTextFont ?? Font; }
            set { mTextFont = value; }
        }
        Font mSecTextFont;
        public Font SecTextFont
        {
            // Font for child rows, with the same fallback to Font.
            get { return mSecTextFont ?? Font; }
            set { mSecTextFont = value; }
        }
        protected override void OnMouseClick(MouseEventArgs mevent)
        {
            base.OnMouseClick(mevent);
            if (Nodes != null)
            {
                // Every top-level item is tested, because the loop does not stop at the first hit.
                foreach (SkinTreeNode item in Nodes)
                {
                    Rectangle rec = item.Rectang;
                    bool itemHit = rec.Contains(new Point(mevent.X, mevent.Y));
                    if (itemHit)
                    {
                        // Clicking a top-level item toggles its children before they are tested
                        // below; its own children are skipped then, so a click that opens an item
                        // cannot also hit one of them in the same pass.
                        item.isShowChildren = !item.isShowChildren;
                    }
                    // Child rectangles are tested only while their parent is expanded and was not
                    // clicked, because collapsed children keep the rectangles from the last paint
                    // that showed them.
                    if (item.isShowChildren && item.Children != null && !itemHit)
                        foreach (SkinTreeNode child in item.Children)
                        {
                            // A hit raises temOnClick with the child node as sender; the child's
                            // own isShowChildren is left unchanged.
                            rec = child.Rectang;
                            if (rec.Contains(new Point(mevent.X, mevent.Y)))
                            {
                                if (temOnClick != null)
                                    temOnClick(child, new EventArgs());
                            }
                        }
                    // The item's event fires after its toggle, so handlers see the new
                    // isShowChildren value.
                    if (itemHit)
                    {
                        if (temOnClick != null)
                            temOnClick(item, new EventArgs());
                    }
                }
                // The repaint lays the rows out again, so the stored rectangles match the new
                // expansion state before the next click.
                this.Invalidate();
            }
        }
        /// <summary>
        /// 鼠标移动事件
        /// 鼠标移动时改变状态
        /// </summary>
        /// <param name="mevent"></param>
        protected override void OnMouseMove(MouseEventArgs mevent)
        {
            base.OnMouseMove(mevent);
            if (Nodes != null)
            {
                // Every top-level item's hover flag is recomputed on each move.
                foreach (SkinTreeNode item in Nodes)
                {
                    Rectangle rec = item.Rectang;
                    if (rec.Contains(new Point(mevent.X, mevent.Y)))
                    {
                        item.MouserOver = true;
                    }
                    else
                    {
                        item.MouserOver = false;
                    }
                    // Children of collapsed items are skipped and keep whatever MouserOver value
                    // they last had.
                    if (item.isShowChildren && item.Children != null)
                        foreach (SkinTreeNode child in item.Children)
                        {
                            rec = child.Rectang;
                            if (rec.Contains(new Point(mevent.X, mevent.Y)))
                            {
                                child.MouserOver = true;
                            }
                            else
                            {
                                child.MouserOver = false;
                            }
                        }

                }
                // Invalidates on every mouse move while Nodes is set, even when no flag changed.
                this.Invalidate();
            }
        }
        /// <summary>
        /// 获取和设置一级菜单的指定高度
        /// </summary>
        public int FirstHeight
        {
            get { return mFirstHeight; }
            set { mFirstHeight = value; }
        }
        int mFirstHeight;

        /// <summary>
        ///获取和设置一级菜单默认状态的背景颜色
        /// </summary>
        public Color FirstBackColor
        {
            get { return mFirstBackColor; }
            set { mFirstBackColor = value; }
        }
        Color mFirstBackColor;

        /// <summary>
        /// 获取和设置二级菜单的指定高度
        /// </summary>
        public int SecondHeight
        {
            get { return mSecondHeight; }
            set { mSecondHeight = value; }
        }
        int mSecondHeight;

        /// <summary>
        /// 获取和设置二级菜单默认状态的背景颜色
        /// </summary>
        public Color SecondBackColor
        {
            get { return mSecondBackColor; }
            set { mSecondBackColor = value; }
        }
        Color mSecondBackColor;

        /// <summary>
        /// 绘制节点
        /// </summary>
        /// <param name="pe"></param>
        protected override void OnPaint(PaintEventArgs pe)
        {
            Color itemBackColor;
            Color childBackColor;

            Color textColor;

            Image marker = null;

            // x stays 0 and y accumulates row heights, so rows stack from the top at the full
            // control width.
            int x = 0;
            int y = 0;
            if (Nodes != null)
            {
                foreach (SkinTreeNode item in Nodes)
                {
                    // An expanded item is drawn hot even when the mouse is elsewhere.
                    if (item.isShowChildren || item.MouserOver)
                    {
                        textColor = TextHotColor;
                        itemBackColor = fristHot;
                        childBackColor = secendHot; 
                        marker = check;
                    }
                    else
                    {
                        textColor = TextColor;
                        itemBackColor = frist;
                        childBackColor = secend;
                        marker = checkHot;
                    }
                    Rectangle rec = new System.Drawing.Rectangle(x, y, this.Width, mFirstHeight);
                    // The mouse handlers hit-test against the rectangle stored here.
                    item.Rectang = rec;
                    pe.Graphics.FillRectangle(new SolidBrush(itemBackColor), rec);
                    if (item.isShowChildren || item.MouserOver)
                    {
                        // A 2-pixel bar in the text color on the right edge marks the hot row.
                        Rectangle margin = new System.Drawing.Rectangle(
                            this.Width - 2, y, 2, mFirstHeight);
                        pe.Graphics.FillRectangle(new SolidBrush(textColor), margin);
                    }
                    int w = 0;
                    if (!string.IsNullOrEmpty(item.IocnImage))
                    {
                        // The icon is reloaded from the resource stream on every paint, from
                        // Image/Plugins/ plus the node's name plus .png; its width pushes the text
                        // to the right.
                        Image ico = RenderHelper.GetImageFromResourceStream(
                                @"Image/Plugins/" + item.IocnImage + ".png");
                        pe.Graphics.DrawImage(ico,
                            new Point(LeftPadding, y + (mFirstHeight - ico.Height) / 2));
                        w = ico.Width;
                    }
                    SizeF size = pe.Graphics.MeasureString(item.Text, TextFont);
                    // The cast truncates before the integer halving: with a height of 43 and a
                    // text height of 17.5, (int)25.5 is 25 and 25 / 2 gives an offset of 12.
                    pe.Graphics.DrawString(item.Text, TextFont,
                        new SolidBrush(textColor),
                        new PointF(LeftPadding + w + 15,
                            y + (int)(mFirstHeight - size.Height) / 2));

                    // The marker sits 32 pixels from the right edge and is centered vertically by
                    // integer halving.
                    pe.Graphics.DrawImage(marker, this.Width - 32,
                        y + ((mFirstHeight - marker.Height) / 2));
                    y += mFirstHeight;
                    if (item.isShowChildren && item.Children != null)
                    {
                        // There is a one-pixel gap before and after the children block; with
                        // FirstHeight 43, SecondHeight 30 and three children, the item spans 0 to
                        // 43, the children start at 44, 74 and 104, and the next item starts at
                        // 135.
                        y += 1;
                        foreach (SkinTreeNode c in item.Children)
                        {
                            // Child colors come from the child's own flags and overwrite the
                            // childBackColor chosen for the parent above.
                            if (c.isShowChildren || c.MouserOver)
                            {
                                childBackColor = secendHot;
                                textColor = TextHotColor;
                            }
                            else
                            {
                                textColor = TextColor;
                                childBackColor = secend;
                            }
                            // Child rows also start at x 0 and span the full width, so they are
                            // hit-tested like top-level rows.
                            Rectangle recChild = new System.Drawing.Rectangle(x, y, Width, SecondHeight);
                            c.Rectang = recChild;
                            pe.Graphics.FillRectangle(new SolidBrush(childBackColor), recChild);
                            if (c.isShowChildren || c.MouserOver)
                            {
                                Rectangle margin = new System.Drawing.Rectangle(
                            this.Width - 2, y, 2, SecondHeight);
                                pe.Graphics.FillRectangle(new SolidBrush(textColor), margin);
                            }
                            // The two leading spaces indent the child text beyond LeftPadding * 2,
                            // and the measured height covers the padded string.
                            SizeF secSize = pe.Graphics.MeasureString("  " + c.Text, SecTextFont);
                            pe.Graphics.DrawString("  " + c.Text, SecTextFont,
                                new SolidBrush(textColor),
                                new PointF(LeftPadding * 2,
                                    y + (int)(SecondHeight - secSize.Height) / 2));
                            y += SecondHeight;
                        }
                        y += 1;
                    }

                }
            }
        }
        /// <summary>
        /// 使用用户定义 Dispose() 方法释放当前类的实现
        /// </summary>
        /// <param name="disposing"> 如果要释放托管资源和非托管资源，则为 true；如果只释放非托管资源，则为 false</param>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is released, and only when disposing.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化组件
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
