/*
 * Defines the paper and the elements placed on it. ImagePB keeps its kind in Kind and uses one
 * Draw routine for two jobs: OnPaint calls it at (0,0) with the element's own Text, and printing
 * calls it at the element's position with substituted text. Text elements resize to their measured
 * text whenever Text or FontSize changes. Barcode and image bitmaps are cached by their inputs.
 * Table overrides sizing and drawing to show a rows-by-columns grid parsed from its Text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MyControls
{
    /// <summary>
    /// 纸张
    /// </summary>
    public class PaperPB : PictureBox
    {
    }

    /// <summary>
    /// 标签元素：文本(Text)、线(Line)、条码(Barcode)、矩形(Rec)、图片(Image)。
    /// Draw 同时用于屏幕与打印页。
    /// </summary>
    public class ImagePB : PictureBox
    {
        public int MinW = 10;
        public int MinH = 1;
        public string Kind;
        private float fontSize = 12;
        private string picturePath;
        private Image picture;
        private string barcodeKey;
        private Bitmap barcode;

        public ImagePB(string kind)
        {
            Kind = kind;
            BackColor = Color.Transparent;
        }

        /// <summary>
        /// 按种类建元素
        /// </summary>
        public static ImagePB Create(string kind)
        {
            // Kinds missing from Draw's switch paint nothing.
            return kind == "Table" ? new Table() : new ImagePB(kind);
        }

        /// <summary>
        /// 文本的字号，文本元素随之改变大小
        /// </summary>
        public float FontSize
        {
            get { return fontSize; }
            set
            {
                fontSize = value;
                // Reuses the text-changed path so a Text element is remeasured and repainted at
                // the new size.
                OnTextChanged(EventArgs.Empty);
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (Kind == "Text")
                using (Font font = new Font(SystemFonts.DefaultFont.FontFamily, FontSize))
                    Size = TextRenderer.MeasureText(Text, font);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            Draw(pe.Graphics, 0, 0, Text);
        }

        /// <summary>
        /// 在 (x, y) 处按本元素的大小画出 text
        /// </summary>
        public virtual void Draw(Graphics g, int x, int y, string text)
        {
            switch (Kind)
            {
                case "Text":
                    using (Font font = new Font(SystemFonts.DefaultFont.FontFamily, fontSize))
                        g.DrawString(text, font, Brushes.Black, x, y);
                    break;
                case "Line":
                    g.FillRectangle(Brushes.Black, x, y, Width, Height);
                    break;
                case "Rec":
                    // Width - 1 and Height - 1 keep the one-pixel outline inside the element's
                    // bounds.
                    g.DrawRectangle(Pens.Black, x, y, Width - 1, Height - 1);
                    break;
                case "Barcode":
                    //条码图按内容与大小保留
                    if (barcodeKey != text + Size)
                    {
                        // Size joins the key through its string form; printing pages with
                        // different texts rebuilds the barcode for each page.
                        barcodeKey = text + Size;
                        try
                        {
                            ZXing.BarcodeWriter writer = new ZXing.BarcodeWriter();
                            writer.Format = ZXing.BarcodeFormat.CODE_128;
                            writer.Options = new ZXing.Common.EncodingOptions { Width = Width, Height = Height, Margin = 0 };
                            // Text that CODE_128 can't encode throws ArgumentException; barcode
                            // then becomes null and the text is drawn in red instead.
                            barcode = new Bitmap(writer.Write(text));
                        }
                        catch (ArgumentException)
                        {
                            barcode = null;
                        }
                    }
                    if (barcode != null)
                        g.DrawImage(barcode, x, y, Width, Height);
                    else
                        g.DrawString(text, Font, Brushes.Red, x, y);
                    break;
                case "Image":
                    if (picturePath != text)
                    {
                        picturePath = text;
                        // A missing file leaves picture null and nothing is drawn; the path is
                        // tried again only when the text changes.
                        picture = System.IO.File.Exists(text) ? Image.FromFile(text) : null;
                    }
                    if (picture != null)
                        g.DrawImage(picture, x, y, Width, Height);
                    break;
            }
        }
    }

    /// <summary>
    /// 表格：Text 为 "行,列"，高度随行数，只有宽度可拖动改变
    /// </summary>
    public class Table : ImagePB
    {
        public const int RowH = 20;

        public Table() : base("Table")
        {
            MinW = 20;
        }

        private int Count(int index)
        {
            string[] rc = (Text ?? "").Split(',');
            int n;
            // Missing, non-numeric or non-positive parts count as 1, e.g. "3,x" gives 3 rows and 1
            // column, and "" gives 1 by 1.
            return rc.Length > index && int.TryParse(rc[index], out n) && n > 0 ? n : 1;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // The row count fixes the height before the base handler runs, e.g. "2,2" gives 2 * 20
            // + 1 = 41; the extra pixel holds the bottom line.
            Height = Count(0) * RowH + 1;
            base.OnTextChanged(e);
        }

        public override void Draw(Graphics g, int x, int y, string text)
        {
            int rows = Count(0), cols = Count(1);
            g.DrawRectangle(Pens.Black, x, y, Width - 1, rows * RowH);
            for (int i = 1; i < rows; i++)
                g.DrawLine(Pens.Black, x, y + i * RowH, x + Width - 1, y + i * RowH);
            // Column lines split Width - 1 by integer division, e.g. Width 150 with 2 columns puts
            // the line at x + 74.
            for (int j = 1; j < cols; j++)
                g.DrawLine(Pens.Black, x + j * (Width - 1) / cols, y, x + j * (Width - 1) / cols, y + rows * RowH);
        }
    }
}
