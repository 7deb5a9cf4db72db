using System.Drawing;
using System.Windows.Forms;

namespace SkinControl
{
    public class FormBase : Form
    {
        private bool missamllFrom = true;
        public bool IssamllFrom { get => missamllFrom; set => missamllFrom = value; }

        public FormBase()
        {
            InitializeComponent();
            // Created without a container, so only this class's Dispose releases it.
            _toolTip = new ToolTip();
        }

        public ToolTip ToolTip { get => _toolTip; }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // Only dispose the tooltip on an explicit Dispose call; on the finalizer path it may
            // already be finalized.
            if (disposing)
            {
                _toolTip?.Dispose();
            }

            // Cleared on both paths, so the ToolTip property returns null after disposal.
            _toolTip = null;
        }
        private ToolTip _toolTip;

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FormBase
            // 
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Name = "FormBase";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
