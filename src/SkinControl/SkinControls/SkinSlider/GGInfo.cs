/*
 * Plain data holder pairing an image with a URL string through two properties; it is marked
 * Serializable and has no other logic.
 */
using System;
using System.Drawing;
using SkinControl;
using System.Windows.Forms;
namespace SkinControl.SkinControl.SkinControls.SkinSlider
{
    [Serializable]
    public class GGInfo
    {
        public GGInfo()
        { }

        private Image _Image;

        public Image GGImage
        {
            get { return _Image; }
            set { _Image = value; }
        }

        private string _Url;

        public string GGUrl
        {
            get { return _Url; }
            set { _Url = value; }
        }
    }
}
