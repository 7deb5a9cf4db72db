/*
 * Drives the skin controls without a real mouse or screen by using three helpers. Paint renders a
 * control into a bitmap of its own size, Mouse calls a control's non-public mouse handler by name
 * through reflection, and Pump runs the message loop for a span of real time so that timer ticks
 * and paints happen. Pixels flattens a painted bitmap into a string so two drawings can be
 * compared whole. The tree test reads node positions only after a paint, and its clicks depend on
 * the order of earlier clicks. Checks are made on sampled pixel colours, node flags and the list
 * of nodes reported by clicks.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using SkinControl;
using SkinControl.SkinControl.SkinControls.SkinProgressBar;
using SkinControl.SkinControl.SkinControls.SkinTimer;
using SkinControl.SkinControl.SkinControls.SkinTreeView;
using Xunit;

// Windows Forms under Mono wants one control thread at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SkinControl.Tests
{
    public class ControlTests
    {
        static Bitmap Paint(Control control)
        {
            var bitmap = new Bitmap(control.Width, control.Height);
            control.DrawToBitmap(bitmap, new Rectangle(0, 0, control.Width, control.Height));
            return bitmap;
        }

        /// <summary>
        /// GetMethod looks the handler up by name, such as "OnMouseClick", among non-public
        /// instance methods, and the call passes a single left click at (x, y).
        /// </summary>
        static void Mouse(Control control, string handler, int x, int y)
        {
            control.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        [Fact]
        public void TreeViewClicksExpandCollapseAndReportNodesAndHoverFollowsPointer()
        {
            var child = new SkinTreeNode { Text = "Child" };
            var first = new SkinTreeNode { Text = "First", IocnImage = "Placeholder" };
            first.Children.Add(child);
            first.Children.Add(new SkinTreeNode { Text = "Other" });
            var second = new SkinTreeNode { Text = "Second" };
            var tree = new SkinTreeView
            {
                Size = new Size(200, 200), SecondHeight = 30, LeftPadding = 4,
                TextFont = new Font(FontFamily.GenericSansSerif, 10), SecTextFont = new Font(FontFamily.GenericSansSerif, 9),
                frist = Color.Black, fristHot = Color.Navy, secend = Color.Gray, secendHot = Color.Silver,
                Nodes = new List<SkinTreeNode> { first, second },
            };
            var clicked = new List<object>();
            tree.temOnClick += (sender, e) => clicked.Add(sender);

            // The icon is read from the embedded Image/Plugins/Placeholder.png, 24 pixels square.
            Assert.Equal(Color.FromArgb(160, 160, 160).ToArgb(), Paint(tree).GetPixel(4 + 12, (43 - 24) / 2 + 12).ToArgb());
            // A click in the first row both opens it and reports the node.
            Mouse(tree, "OnMouseClick", 50, 10);
            Assert.True(first.isShowChildren);
            Paint(tree);
            // With first open, its two children push second down from 43 to 105, which is 62
            // pixels for the two child rows.
            Assert.Equal(105, second.Rectang.Y);
            // y = 54 now lands in the first child row, which reports child without closing first.
            Mouse(tree, "OnMouseClick", 50, 44 + 10);
            Assert.Equal(new object[] { first, child }, clicked);

            // y = 110 lies in second's row, which starts at 105, and only that node gets
            // MouserOver.
            Mouse(tree, "OnMouseMove", 50, 110);
            Assert.True(second.MouserOver);
            Assert.False(first.MouserOver || child.MouserOver);

            Mouse(tree, "OnMouseClick", 50, 10);
            Assert.False(first.isShowChildren);
            Paint(tree);
            Assert.Equal(43, second.Rectang.Y);
            // Collapsed children are not hit, though they keep their last rectangles.
            Mouse(tree, "OnMouseClick", 50, 44 + 10);
            // With first closed, y = 54 falls in second's row at 43.
            Assert.Equal(new object[] { first, child, first, second }, clicked);

            // Opening an item whose children were last shown elsewhere reports the item alone.
            second.Children.Add(new SkinTreeNode { Text = "Late" });
            Paint(tree);
            Mouse(tree, "OnMouseClick", 50, 44 + 10);
            Mouse(tree, "OnMouseClick", 50, 10);
            Paint(tree);
            clicked.Clear();
            // After the last paint, y = 110 is again in second's row, and only second is reported.
            Mouse(tree, "OnMouseClick", 50, 110);
            Assert.Equal(new object[] { second }, clicked);

            // Without fonts set the rows take the control's font.
            Paint(new SkinTreeView { Size = new Size(100, 50), Nodes = new List<SkinTreeNode> { first } });
        }

        [Fact]
        public void ProgressBarDrawsDoneThenNotSentThenInProgressByShare()
        {
            var bar = new SkinProgressBar
            {
                Size = new Size(300, 40), UploadTax = 50, NoUploadTax = 30, UploadingTax = 20,
                UploadTaxColor = Color.Red, NoUploadTaxColor = Color.Lime, UploadingTaxColor = Color.Blue,
            };
            Bitmap bitmap = Paint(bar);
            // On 300 pixels the shares 50, 30 and 20 give 150, 90 and 60 pixels: red 0 to 149,
            // lime 150 to 239, blue 240 to 299.
            var expected = new[] { (0, Color.Red), (149, Color.Red), (150, Color.Lime), (239, Color.Lime), (240, Color.Blue), (299, Color.Blue) };
            foreach (var (x, color) in expected)
                Assert.Equal(color.ToArgb(), bitmap.GetPixel(x, 5).ToArgb());

            // A share of zero takes no room and the others fill the bar between them.
            bar.NoUploadTax = 0;
            bitmap = Paint(bar);
            // The shares 50 and 20 split 300 pixels at about 214.3, so pixel 214 is left unchecked
            // because the edge may round either way.
            Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(213, 5).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), bitmap.GetPixel(215, 5).ToArgb());
        }

        [Fact]
        public void TimerRepaintsEachSecondOnlyAfterStart()
        {
            using (var form = new Form())
            {
                var timer = new SkinTimer { TaxDate = DateTime.Now.AddDays(3), Size = new Size(200, 20) };
                int paints = 0;
                timer.Paint += (sender, e) => paints++;
                form.Controls.Add(timer);
                form.Show();
                // The first half second absorbs the paints from showing the form before counting
                // begins.
                Pump(500);
                paints = 0;
                Pump(1500);
                Assert.Equal(0, paints);

                timer.Start();
                Pump(2600);
                // The range allows for tick timing slack over 2.6 seconds of one-second ticks.
                Assert.InRange(paints, 2, 3);
            }
        }

        [Fact]
        public void TimerTellsTheTaxDayAndThenEnded()
        {
            // Midnight today and one second ago must draw the same picture, and so must 100 days
            // and 10 days ago, while the two pictures must differ.
            string today = Pixels(new SkinTimer { TaxDate = DateTime.Today, Size = new Size(200, 20) });
            Assert.Equal(today, Pixels(new SkinTimer { TaxDate = DateTime.Now.AddSeconds(-1), Size = new Size(200, 20) }));
            string ended = Pixels(new SkinTimer { TaxDate = DateTime.Now.AddDays(-100), Size = new Size(200, 20) });
            Assert.Equal(ended, Pixels(new SkinTimer { TaxDate = DateTime.Now.AddDays(-10), Size = new Size(200, 20) }));
            Assert.NotEqual(today, ended);
        }

        /// <summary>
        /// Every pixel's ARGB value is listed row by row, so equal strings mean identical images.
        /// </summary>
        static string Pixels(Control control)
        {
            Bitmap bitmap = Paint(control);
            var pixels = new System.Text.StringBuilder();
            for (int y = 0; y < bitmap.Height; y++)
                for (int x = 0; x < bitmap.Width; x++)
                    pixels.Append(bitmap.GetPixel(x, y).ToArgb()).Append(',');
            return pixels.ToString();
        }

        static void Pump(int milliseconds)
        {
            var watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                // DoEvents handles the queued messages, timer ticks and paints included, and the
                // short sleep keeps the loop from spinning.
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        [Fact]
        public void StaticTickPictureFollowsChecked()
        {
            var label = new SkinStatic { Text = "Ready", Size = new Size(160, 24) };
            // The tick picture is sampled 8 pixels in from the right edge, at mid-height of the
            // 24-pixel control.
            int tick = Paint(label).GetPixel(label.Width - 8, 12).ToArgb();
            label.Checked = true;
            int checkedTick = Paint(label).GetPixel(label.Width - 8, 12).ToArgb();

            // check.png is green and nocheck.png grey.
            Assert.Equal(Color.FromArgb(0xc8, 0xc8, 0xc8).ToArgb(), tick);
            Assert.Equal(Color.FromArgb(0x3c, 0x9a, 0x3c).ToArgb(), checkedTick);
        }

        [Fact]
        public void FormBaseOpensCentredAndReleasesItsToolTip()
        {
            var form = new FormBase();
            form.Show();
            Pump(300);
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            Rectangle bounds = form.Bounds;
            // The form's centre must lie within 2 pixels of the working area's centre on each
            // axis, which allows for integer halving.
            Assert.InRange(bounds.X + bounds.Width / 2 - (area.X + area.Width / 2), -2, 2);
            Assert.InRange(bounds.Y + bounds.Height / 2 - (area.Y + area.Height / 2), -2, 2);

            form.Dispose();
            // Disposing the form also clears its ToolTip.
            Assert.Null(form.ToolTip);
        }

        [Fact]
        public void ColorTableDerivesFromLightBlueAndGetColorHoldsTo0To255()
        {
            Assert.Equal(Color.FromArgb(255, 110, 205, 253).ToArgb(), ColorTable.SkinHighLightColor.ToArgb());
            Assert.Equal(Color.FromArgb(255, 73, 172, 231).ToArgb(), ColorTable.SkinHighLightInnerColor.ToArgb());
            // GetColor adds an offset to each channel and clamps it to 0..255: alpha 10 - 20 gives
            // 0, red 250 + 10 gives 255, green 5 - 10 gives 0, and blue stays 128.
            Assert.Equal(Color.FromArgb(0, 255, 0, 128).ToArgb(),
                RenderHelper.GetColor(Color.FromArgb(10, 250, 5, 128), -20, 10, -10, 0).ToArgb());
        }
    }
}
