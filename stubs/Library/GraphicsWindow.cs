// Replacement of the library's GraphicsWindow: one Windows Forms window. What is drawn is kept as a
// list of drawing steps and painted again on every repaint, so it survives a change of the window's
// size or background colour; Clear empties the list.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.SmallBasic.Library
{
    public static class GraphicsWindow
    {
        sealed class Canvas : Form, IMessageFilter
        {
            /// <summary>
            /// The key whose press the program is handling. Its release is kept from a message box
            /// that the press opened: under Mono the box's button takes a lone Space release as a
            /// click and closes at once.
            /// </summary>
            Keys handling;

            public Canvas()
            {
                DoubleBuffered = true;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                e.Graphics.Clear(background);
                foreach (var draw in drawings)
                {
                    draw(e.Graphics);
                }
            }

            protected override void OnKeyDown(KeyEventArgs e)
            {
                base.OnKeyDown(e);
                // Only Ctrl is renamed, to Small Basic's LeftCtrl, and the right Ctrl key reads as
                // LeftCtrl too; every other key keeps its Windows Forms name, which for some keys
                // differs from the name Small Basic gives.
                lastKey = e.KeyCode == Keys.ControlKey || e.KeyCode == Keys.LControlKey ? "LeftCtrl" : e.KeyCode.ToString();
                handling = e.KeyCode;
                GraphicsWindow.KeyDown?.Invoke();
                handling = Keys.None;
            }

            public bool PreFilterMessage(ref Message m)
            {
                const int KeyUp = 0x0101;
                return m.Msg == KeyUp && m.HWnd != Handle && ((Keys)(int)m.WParam & Keys.KeyCode) == handling;
            }

            protected override void OnMouseMove(MouseEventArgs e)
            {
                base.OnMouseMove(e);
                mouseX = e.X;
                mouseY = e.Y;
                GraphicsWindow.MouseMove?.Invoke();
            }
        }

        static readonly List<Action<Graphics>> drawings = new List<Action<Graphics>>();
        static Canvas window;
        static Color background;
        static Color penColor = Color.Black;
        static float penWidth = 2;
        static Color brushColor;
        static float fontSize = 12;
        static Primitive lastKey;
        static int mouseX;
        static int mouseY;

        public static event SmallBasicCallback KeyDown;
        public static event SmallBasicCallback MouseMove;

        static Canvas Window => window ?? (window = new Canvas());

        /// <summary>
        /// A new program starts with a new window, nothing drawn and no handlers attached.
        /// </summary>
        internal static void Reset()
        {
            window = null;
            drawings.Clear();
            KeyDown = null;
            MouseMove = null;
            background = Color.White;
            brushColor = Color.Black;
            lastKey = "";
        }

        /// <summary>
        /// Handles the window's keys and mouse until it is closed.
        /// </summary>
        internal static void Run()
        {
            if (window != null)
            {
                Application.AddMessageFilter(window);
                Application.Run(window);
                Application.RemoveMessageFilter(window);
            }
        }

        static Color ToColor(Primitive name)
        {
            // Only colour names are read here, with DarkYellow mapped to Olive; a hex colour such
            // as "#FF0000", which Small Basic accepts, is not a known name and gives a colour
            // whose ARGB components are all 0.
            return name == "DarkYellow" ? Color.Olive : Color.FromName(name.ToString());
        }

        static void Add(Action<Graphics> draw)
        {
            drawings.Add(draw);
            // Drawing creates the window but does not show it, unlike Small Basic, which opens the
            // graphics window at the first drawing call; here it appears on Show or when Run
            // starts.
            Window.Invalidate();
        }

        public static Primitive Title
        {
            set => Window.Text = value.ToString();
        }

        public static Primitive CanResize
        {
            set
            {
                Window.FormBorderStyle = value == "False" ? FormBorderStyle.FixedSingle : FormBorderStyle.Sizable;
                Window.MaximizeBox = value != "False";
            }
        }

        public static Primitive Width
        {
            get => Window.ClientSize.Width;
            set => Window.ClientSize = new Size((int)value.Number, Window.ClientSize.Height);
        }

        public static Primitive Height
        {
            get => Window.ClientSize.Height;
            set => Window.ClientSize = new Size(Window.ClientSize.Width, (int)value.Number);
        }

        public static Primitive BackgroundColor
        {
            set
            {
                background = ToColor(value);
                Window.Invalidate();
            }
        }

        public static Primitive PenColor
        {
            set => penColor = ToColor(value);
        }

        public static Primitive PenWidth
        {
            set => penWidth = (float)value.Number;
        }

        public static Primitive BrushColor
        {
            set => brushColor = ToColor(value);
        }

        public static Primitive FontSize
        {
            set => fontSize = (float)value.Number;
        }

        public static Primitive LastKey => lastKey;
        public static Primitive MouseX => mouseX;
        public static Primitive MouseY => mouseY;

        public static void Show()
        {
            Window.Show();
        }

        public static void Clear()
        {
            drawings.Clear();
            Window.Invalidate();
        }

        public static void DrawRectangle(Primitive x, Primitive y, Primitive width, Primitive height)
        {
            var pen = new Pen(penColor, penWidth);
            Add(g => g.DrawRectangle(pen, (float)x.Number, (float)y.Number, (float)width.Number, (float)height.Number));
        }

        public static void DrawLine(Primitive x1, Primitive y1, Primitive x2, Primitive y2)
        {
            var pen = new Pen(penColor, penWidth);
            Add(g => g.DrawLine(pen, (float)x1.Number, (float)y1.Number, (float)x2.Number, (float)y2.Number));
        }

        public static void DrawText(Primitive x, Primitive y, Primitive text)
        {
            var font = new Font(FontFamily.GenericSansSerif, fontSize);
            var brush = new SolidBrush(brushColor);
            Add(g => g.DrawString(text.ToString(), font, brush, (float)x.Number, (float)y.Number));
        }

        public static void FillEllipse(Primitive x, Primitive y, Primitive width, Primitive height)
        {
            var brush = new SolidBrush(brushColor);
            Add(g => g.FillEllipse(brush, (float)x.Number, (float)y.Number, (float)width.Number, (float)height.Number));
        }

        public static void ShowMessage(Primitive text, Primitive title)
        {
            MessageBox.Show(Window, text.ToString(), title.ToString());
        }
    }
}
