/*
 * Plain data holders for a circuit board. PCBData collects board-wide traces, arcs, vias,
 * components, a net table and an SKRect bound, while each component carries its own pins, outline
 * segments and arcs. The types only store values and run no logic, so the code that fills or draws
 * them decides what units, layers and angles mean.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using SkiaSharp;
using SkiaSharp.Views.Desktop;

namespace PCBViewerLocal
{
    public class PCBData
    {
        /// <summary>
        /// Each list starts empty, so a board with nothing loaded iterates as zero items rather
        /// than null. The setters swap the whole instance, so a reference taken earlier keeps
        /// pointing at the old list.
        /// </summary>
        private List<PCBSegment> segments = new List<PCBSegment>();
        private List<PCBArc> arcs = new List<PCBArc>();
        private List<PCBVia> vias = new List<PCBVia>();
        private List<PCBComponent> components = new List<PCBComponent>();
        /// <summary>
        /// Keys are ints, while segments, arcs, vias and pins store Net as a string; nothing here
        /// links the two.
        /// </summary>
        private Dictionary<int, string> nets = new Dictionary<int, string>();
        /// <summary>
        /// Stays the default all-zero rectangle until something assigns it.
        /// </summary>
        private SKRect bounds;
        public List<PCBSegment> Segments { get => segments; set => segments = value; }
        public List<PCBArc> Arcs { get => arcs; set => arcs = value; }
        public List<PCBVia> Vias { get => vias; set => vias = value; }
        public List<PCBComponent> Components { get => components; set => components = value; }
        public Dictionary<int, string> Nets { get => nets; set => nets = value; }
        public SKRect Bounds { get => bounds; set => bounds = value; }
    }
    public class PCBSegment
    {
        public int Layer { get; set; }
        public float X1 { get; set; }
        public float Y1 { get; set; }
        public float X2 { get; set; }
        public float Y2 { get; set; }
        public float Width { get; set; }
        public string Net { get; set; }
    }
    public class PCBArc
    {
        public int Layer { get; set; }
        public float Cx { get; set; }
        public float Cy { get; set; }
        public float Radius { get; set; }
        public float StartAngle { get; set; }
        public float EndAngle { get; set; }
        public float Width { get; set; }
        public string Net { get; set; }
    }
    public class PCBVia
    {
        public float X { get; set; }
        public float Y { get; set; }
        public float Radius { get; set; }
        public int LayerA { get; set; }
        public int LayerB { get; set; }
        public string Net { get; set; }
    }
    public class PCBComponent
    {
        public string Name { get; set; }
        public string Group { get; set; }
        public float X { get; set; }
        public float Y { get; set; }
        /// <summary>
        /// A new component starts visible.
        /// </summary>
        public bool Visible { get; set; } = true;
        /// <summary>
        /// Pins, outlines and arcs start as empty lists, so a fresh component can be appended to
        /// without null checks, though the setters can still replace or null them.
        /// </summary>
        public List<PCBPin> Pins { get; set; } = new List<PCBPin>();
        /// <summary>
        /// These are kept per component, apart from the board-level PCBData.Segments.
        /// </summary>
        public List<PCBSegment> Outlines { get; set; } = new List<PCBSegment>();
        public List<PCBArc> Arcs { get; set; } = new List<PCBArc>();
    }
    public class PCBPin
    {
        public string Name { get; set; }
        public string ParentName { get; set; }
        public string Net { get; set; }
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
        public int Shape { get; set; }
        public float Rotation { get; set; }
    }
}
