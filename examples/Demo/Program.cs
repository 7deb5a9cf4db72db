/*
 * Builds one demo window from the skin controls and runs it. A two-level SkinTreeView sits on the
 * left, with a SkinProgressBar, a SkinTimer and a SkinStatic to its right, all added to a
 * FormBase. Tree clicks print the clicked node's Text to the console, and clicking the static
 * flips its tick. The timer is started before the message loop begins, so it keeps repainting
 * while the window is open.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SkinControl;
using SkinControl.SkinControl.SkinControls.SkinProgressBar;
using SkinControl.SkinControl.SkinControls.SkinTimer;
using SkinControl.SkinControl.SkinControls.SkinTreeView;

namespace Demo
{
    static class Program
    {
        /// <summary>
        /// Windows Forms needs the UI thread to be single-threaded apartment.
        /// </summary>
        [STAThread]
        static void Main()
        {
            var form = new FormBase { Text = "SkinControl demo", ClientSize = new Size(740, 300) };

            var plugins = new SkinTreeNode { Text = "Plugins", IocnImage = "Placeholder" };
            // The two children are linked back to their parent through Father as well as being
            // added to Children.
            plugins.Children.Add(new SkinTreeNode { Text = "Installed", Father = plugins });
            plugins.Children.Add(new SkinTreeNode { Text = "Updates", Father = plugins });
            var tree = new SkinTreeView
            {
                Bounds = new Rectangle(0, 0, 220, 300),
                TextFont = new Font("Arial", 11F), SecTextFont = new Font("Arial", 10F),
                TextColor = Color.White, TextHotColor = Color.Orange,
                frist = Color.FromArgb(39, 50, 56), fristHot = Color.FromArgb(55, 70, 78),
                secend = Color.FromArgb(45, 58, 66), secendHot = Color.FromArgb(60, 76, 86),
                SecondHeight = 30, LeftPadding = 10,
                Nodes = new List<SkinTreeNode> { plugins, new SkinTreeNode { Text = "About" } },
            };
            // The clicked node arrives as sender, so the cast gives its Text.
            tree.temOnClick += (sender, e) => Console.WriteLine(((SkinTreeNode)sender).Text);

            // The three shares add up to 100 and are drawn left to right in proportion, so this
            // 480-pixel bar splits into 240, 144 and 96 pixels.
            var bar = new SkinProgressBar
            {
                Bounds = new Rectangle(240, 20, 480, 60),
                UploadTax = 50, NoUploadTax = 30, UploadingTax = 20,
                UploadTaxColor = Color.SeaGreen, NoUploadTaxColor = Color.Silver, UploadingTaxColor = Color.SteelBlue,
            };

            var timer = new SkinTimer { Bounds = new Rectangle(240, 100, 300, 20), TaxDate = DateTime.Now.AddDays(3) };
            // Without Start the timer does not repaint on its own.
            timer.Start();

            var tick = new SkinStatic { Bounds = new Rectangle(240, 140, 200, 24), Text = "Tax data sent" };
            tick.Click += (sender, e) => tick.Checked = !tick.Checked;
            form.ToolTip.SetToolTip(tick, "Click to flip the tick");

            form.Controls.AddRange(new Control[] { tree, bar, timer, tick });
            // This blocks until the window is closed.
            Application.Run(form);
        }
    }
}
