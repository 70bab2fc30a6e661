// Stand-in for ScottPlot.WinForms.FormsPlot (the ScottPlot.WinForms package is not served by the
// package registry here). A Control that draws the real ScottPlot Plot as an image at its own size
// and hands mouse-wheel turns to ScottPlot's user input processing, so the wheel zooms.
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ScottPlot.Interactivity;
using ScottPlot.Interactivity.UserActions;
using SkiaSharp;
using Image = ScottPlot.Image;

namespace ScottPlot.WinForms
{
    public class FormsPlot : Control, IPlotControl
    {
        public Plot Plot { get; private set; }
        public IMultiplot Multiplot { get; set; }
        public UserInputProcessor UserInputProcessor { get; }
        public IPlotMenu? Menu { get; set; }
        public SkiaSharp.GRContext? GRContext => null;
        public float DisplayScale { get; set; } = 1;

        public FormsPlot()
        {
            Plot = new Plot();
            Multiplot = new Multiplot(Plot);
            UserInputProcessor = new UserInputProcessor(this);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Width < 1 || Height < 1)
                return;

            // Rendered through the Multiplot, so that its layout maps mouse pixels to the plot.
            using SKSurface surface = SKSurface.Create(new SKImageInfo(Width, Height));
            Multiplot.Render(surface.Canvas, new PixelRect(new PixelSize(Width, Height)));
            using Image image = new(surface);
            using MemoryStream stream = new(image.GetImageBytes());
            using Bitmap bitmap = new(stream);
            e.Graphics.DrawImage(bitmap, 0, 0, Width, Height);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            Pixel pixel = new(e.X, e.Y);
            UserInputProcessor.Process(e.Delta > 0 ? new MouseWheelUp(pixel) : new MouseWheelDown(pixel));
            base.OnMouseWheel(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            // The wheel reaches only the focused control.
            Focus();
            base.OnMouseEnter(e);
        }

        public void ShowContextMenu(Pixel position) { }

        public float DetectDisplayScale() => DisplayScale;

        public void Reset() => Reset(new Plot());

        public void Reset(Plot plot)
        {
            Plot = plot;
            Multiplot = new Multiplot(plot);
        }

        public void SetCursor(Cursor cursor) { }
    }
}
