using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ImpulseVision
{
    /// <summary>
    /// Панель со скруглёнными углами (RoundingEnable) и кругом RippleColor, расходящимся от щелчка (UseRippleEffect).
    /// </summary>
    public class RPanel : Panel
    {
        private IContainer components = null;
        private Timer TimerRipple;
        private Point RipplePoint;
        private int RippleRadius = -1;

        public Color BackColorAdditional { get; set; }
        public bool BackColorGradientEnabled { get; set; }
        public LinearGradientMode BackColorGradientMode { get; set; }
        public Color BorderColor { get; set; }
        public bool BorderColorEnabled { get; set; }
        public Color BorderColorOnHover { get; set; }
        public bool BorderColorOnHoverEnabled { get; set; }
        public Color RippleColor { get; set; }
        public bool RoundingEnable { get; set; }
        public string TextHover { get; set; }
        public bool UseDownPressEffectOnClick { get; set; }
        public bool UseRippleEffect { get; set; }
        public bool UseZoomEffectOnHover { get; set; }

        public RPanel()
        {
            InitializeComponent();
            DoubleBuffered = true;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.TimerRipple = new Timer(this.components);
            this.TimerRipple.Interval = 15;
            this.TimerRipple.Tick += new EventHandler(this.TimerRipple_Tick);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (!RoundingEnable || Width < 2 || Height < 2)
                return;
            using (GraphicsPath path = new GraphicsPath())
            {
                int d = Math.Min(Height, 20);
                path.AddArc(0, 0, d, d, 180, 90);
                path.AddArc(Width - d, 0, d, d, 270, 90);
                path.AddArc(Width - d, Height - d, d, d, 0, 90);
                path.AddArc(0, Height - d, d, d, 90, 90);
                path.CloseFigure();
                Region = new Region(path);
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // Щелчок по вложенной надписи тоже запускает волну.
            e.Control.MouseDown += (s, a) => StartRipple(PointToClient(((Control)s).PointToScreen(a.Location)));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            StartRipple(e.Location);
        }

        private void StartRipple(Point p)
        {
            if (!UseRippleEffect)
                return;
            RipplePoint = p;
            RippleRadius = 0;
            TimerRipple.Start();
        }

        private void TimerRipple_Tick(object sender, EventArgs e)
        {
            RippleRadius += 6;
            if (RippleRadius > Width + Height)
            {
                RippleRadius = -1;
                TimerRipple.Stop();
            }
            Invalidate(true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (RippleRadius < 0)
                return;
            int alpha = Math.Max(0, 120 - 120 * RippleRadius / (Width + Height));
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(alpha, RippleColor)))
                e.Graphics.FillEllipse(brush, RipplePoint.X - RippleRadius, RipplePoint.Y - RippleRadius, 2 * RippleRadius, 2 * RippleRadius);
        }
    }
}
