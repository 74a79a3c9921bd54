/*
 * A PictureBox that, on every paint, clips itself to the pixels of its image that are not exactly
 * opaque (255, 0, 255) and then draws the image at the top-left. The clipping region is rebuilt
 * each paint by scanning the bitmap row by row and merging horizontal runs of kept pixels.
 */
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syvetix.PayrollInspector.Properties;

namespace Syvetix.PayrollInspector
{
    public class TransparentPictureBox : PictureBox
    {
        private IContainer components = null;

        public TransparentPictureBox()
        {
            InitializeComponent();

            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }


        protected override void OnPaint(PaintEventArgs pe)
        {

            // Assumes Image is set. The region and bitmap are rebuilt on every repaint.
            using (Bitmap bitmap = new Bitmap(this.Image))
            {
                Region = GetRegion(bitmap, Color.FromArgb(255, 0, 255));
                pe.Graphics.DrawImage(bitmap, new Point());
            }

        }


        /// <summary>
        /// 基于特定颜色的区域获取
        /// </summary>
        /// <param name="_img">位图</param>
        /// <param name="color">颜色</param>
        /// <returns></returns>
        private Region GetRegion(Bitmap _img, Color color)
        {
            // Alpha is 255 here, so a pixel with the same RGB but a lower alpha is kept.
            Color _clr = Color.FromArgb(color.R, color.G, color.B);  // 过滤颜色

            Region _rg = new Region();
            _rg.MakeEmpty();

            Rectangle _rect = new Rectangle(0, 0, 0, 0);  // 矩形缓存
            bool _bstart = false;

            for (int y = 0; y < _img.Height; y++)
            {
                for (int x = 0; x < _img.Width; x++)
                {
                    // Runs are one pixel tall. In a row K K M K M, where M is the filtered colour,
                    // this gives runs at x 0 (width 2) and x 3 (width 1).
                    if (!_bstart)
                    {
                        if (_img.GetPixel(x, y) != _clr)
                        {
                            _bstart = true;
                            _rect.X = x; _rect.Y = y;
                            _rect.Height = 1;
                        }
                    }
                    else
                    {
                        if (_img.GetPixel(x, y) == _clr)
                        {
                            _bstart = false;
                            _rect.Width = x - _rect.X;
                            _rg.Union(_rect);
                        }
                    }

                }

                // Closes a run that reaches the row's end. Its width is Width minus X.
                if (_bstart)
                {
                    _bstart = false;

                    _rect.Width = _img.Width - _rect.X;
                    _rg.Union(_rect);
                }
            }

            return _rg;

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // TransparentPictureBox
            // 
            this.BackColor = System.Drawing.Color.Silver;
            this.Image = Resources.ShieldThinking4646Violet;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
