using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Threading.Tasks;
using System.Windows.Forms;
using SkiaSharp;
using SkiaSharp.Views.Desktop;

namespace PCBViewerLocal
{
    /// <summary>
    /// Shows one board (a PCBData read from a JSON file) fitted to the control. A click on a part
    /// selects it for every viewer; CenterComponentByName moves the view onto a part.
    /// </summary>
    public class PCBViewerControl : SKControl
    {
        private static readonly SKColor[] LayerColors =
        {
            new SKColor(200, 60, 60), new SKColor(60, 120, 220), new SKColor(60, 180, 90), new SKColor(220, 180, 60)
        };
        private PCBData data = new PCBData();
        /// <summary>
        /// The board point shown at the middle of the control.
        /// </summary>
        private SKPoint center;

        /// <summary>
        /// Raised with the part's name when a click selects it.
        /// </summary>
        public static event Action<string> ComponentSelected;

        /// <summary>
        /// The last part selected in any viewer; null until a click selects one.
        /// </summary>
        public static string GlobalSelectedComponentName { get; set; }

        public PCBViewerControl()
        {
            Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Reads the board at fileUrl (a path or a file:, http: URL), reporting 0 to 100. A file that
        /// is not a board throws.
        /// </summary>
        public static async Task<PCBViewerControl> CreateAndLoadAsync(string fileUrl, IProgress<int> progress)
        {
            progress?.Report(0);
            Uri uri;
            if (!Uri.TryCreate(fileUrl, UriKind.Absolute, out uri))
            {
                uri = new Uri(Path.GetFullPath(fileUrl));
            }
            byte[] bytes;
            using (WebClient webClient = new WebClient())
            {
                webClient.DownloadProgressChanged += (s, e) => progress?.Report(e.ProgressPercentage);
                bytes = await webClient.DownloadDataTaskAsync(uri);
            }
            PCBViewerControl viewer = new PCBViewerControl();
            using (MemoryStream stream = new MemoryStream(bytes))
            {
                viewer.data = (PCBData)new DataContractJsonSerializer(typeof(PCBData)).ReadObject(stream);
            }
            viewer.data.Bounds = Extents(viewer.data).DefaultIfEmpty().Aggregate(SKRect.Union);
            viewer.center = new SKPoint(viewer.data.Bounds.MidX, viewer.data.Bounds.MidY);
            progress?.Report(100);
            return viewer;
        }

        /// <summary>
        /// Puts the named part at the middle of the view; an unknown name changes nothing.
        /// </summary>
        public void CenterComponentByName(string name)
        {
            PCBComponent component = data.Components.FirstOrDefault(c => c.Name == name);
            if (component != null)
            {
                center = new SKPoint(component.X, component.Y);
                Invalidate();
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            float scale = ViewScale();
            SKPoint point = new SKPoint(center.X + (e.X - Width / 2f) / scale, center.Y + (e.Y - Height / 2f) / scale);
            // The smallest part under the click wins, so a part inside a larger one can be picked.
            PCBComponent hit = data.Components
                .Where(c => c.Visible && Box(c, 3 / scale).Contains(point))
                .OrderBy(c => { SKRect box = Box(c, 0); return box.Width * box.Height; })
                .FirstOrDefault();
            if (hit != null)
            {
                GlobalSelectedComponentName = hit.Name;
                Invalidate();
                ComponentSelected?.Invoke(hit.Name);
            }
        }

        protected override void OnPaintSurface(SKPaintSurfaceEventArgs e)
        {
            base.OnPaintSurface(e);
            SKCanvas canvas = e.Surface.Canvas;
            canvas.Clear(new SKColor(35, 35, 35));
            float scale = ViewScale();
            canvas.Translate(e.Info.Width / 2f, e.Info.Height / 2f);
            canvas.Scale(scale);
            canvas.Translate(-center.X, -center.Y);
            using (SKPaint paint = new SKPaint { IsAntialias = true, StrokeCap = SKStrokeCap.Round })
            {
                foreach (PCBSegment segment in data.Segments)
                {
                    DrawSegment(canvas, paint, segment, LayerColor(segment.Layer));
                }
                foreach (PCBArc arc in data.Arcs)
                {
                    DrawArc(canvas, paint, arc, LayerColor(arc.Layer));
                }
                paint.Style = SKPaintStyle.Fill;
                foreach (PCBVia via in data.Vias)
                {
                    paint.Color = new SKColor(200, 170, 80);
                    canvas.DrawCircle(via.X, via.Y, via.Radius, paint);
                    paint.Color = new SKColor(35, 35, 35);
                    canvas.DrawCircle(via.X, via.Y, via.Radius / 2, paint);
                }
                foreach (PCBComponent component in data.Components.Where(c => c.Visible))
                {
                    bool selected = component.Name == GlobalSelectedComponentName;
                    SKColor color = selected ? SKColors.Yellow : SKColors.LightGray;
                    foreach (PCBSegment outline in component.Outlines)
                    {
                        DrawSegment(canvas, paint, outline, color);
                    }
                    foreach (PCBArc arc in component.Arcs)
                    {
                        DrawArc(canvas, paint, arc, color);
                    }
                    paint.Style = SKPaintStyle.Fill;
                    paint.Color = selected ? SKColors.Yellow : new SKColor(190, 190, 190);
                    foreach (PCBPin pin in component.Pins)
                    {
                        SKRect pad = new SKRect(pin.X - pin.Width / 2, pin.Y - pin.Height / 2, pin.X + pin.Width / 2, pin.Y + pin.Height / 2);
                        canvas.Save();
                        canvas.RotateDegrees(pin.Rotation, pin.X, pin.Y);
                        // Shape 1 is a round or oval pad; every other shape is drawn as a rectangle.
                        if (pin.Shape == 1)
                        {
                            canvas.DrawOval(pad, paint);
                        }
                        else
                        {
                            canvas.DrawRect(pad, paint);
                        }
                        canvas.Restore();
                    }
                }
            }
        }

        private static void DrawSegment(SKCanvas canvas, SKPaint paint, PCBSegment segment, SKColor color)
        {
            paint.Style = SKPaintStyle.Stroke;
            paint.Color = color;
            paint.StrokeWidth = segment.Width;
            canvas.DrawLine(segment.X1, segment.Y1, segment.X2, segment.Y2, paint);
        }

        private static void DrawArc(SKCanvas canvas, SKPaint paint, PCBArc arc, SKColor color)
        {
            paint.Style = SKPaintStyle.Stroke;
            paint.Color = color;
            paint.StrokeWidth = arc.Width;
            SKRect oval = new SKRect(arc.Cx - arc.Radius, arc.Cy - arc.Radius, arc.Cx + arc.Radius, arc.Cy + arc.Radius);
            canvas.DrawArc(oval, arc.StartAngle, arc.EndAngle - arc.StartAngle, false, paint);
        }

        private static SKColor LayerColor(int layer) => LayerColors[Math.Abs(layer) % LayerColors.Length];

        /// <summary>
        /// Pixels per board unit that fit the whole board, with a small margin, into the control.
        /// </summary>
        private float ViewScale()
        {
            float scale = Math.Min(Width / Math.Max(data.Bounds.Width, 1), Height / Math.Max(data.Bounds.Height, 1)) * 0.95f;
            return scale > 0 ? scale : 1;
        }

        private static SKRect Box(PCBComponent component, float margin)
        {
            SKRect box = Extents(component).Aggregate(SKRect.Union);
            box.Inflate(margin, margin);
            return box;
        }

        private static SKRect Around(float x, float y, float reach) => new SKRect(x - reach, y - reach, x + reach, y + reach);

        private static IEnumerable<SKRect> Extents(PCBData board)
        {
            foreach (PCBSegment segment in board.Segments)
            {
                yield return Around(segment.X1, segment.Y1, segment.Width / 2);
                yield return Around(segment.X2, segment.Y2, segment.Width / 2);
            }
            foreach (PCBArc arc in board.Arcs)
            {
                yield return Around(arc.Cx, arc.Cy, arc.Radius + arc.Width / 2);
            }
            foreach (PCBVia via in board.Vias)
            {
                yield return Around(via.X, via.Y, via.Radius);
            }
            foreach (PCBComponent component in board.Components)
            {
                foreach (SKRect extent in Extents(component))
                {
                    yield return extent;
                }
            }
        }

        private static IEnumerable<SKRect> Extents(PCBComponent component)
        {
            yield return Around(component.X, component.Y, 0);
            foreach (PCBPin pin in component.Pins)
            {
                yield return Around(pin.X, pin.Y, (pin.Width + pin.Height) / 2);
            }
            foreach (PCBSegment outline in component.Outlines)
            {
                yield return Around(outline.X1, outline.Y1, outline.Width / 2);
                yield return Around(outline.X2, outline.Y2, outline.Width / 2);
            }
            foreach (PCBArc arc in component.Arcs)
            {
                yield return Around(arc.Cx, arc.Cy, arc.Radius + arc.Width / 2);
            }
        }
    }
}
