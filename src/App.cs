using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Obsalin
{
    public static class App
    {
        /// <summary>Forms whose texts follow CT; each adds itself when it is created.</summary>
        public static List<Form> TranslateForms = new List<Form>();

        public static void Debug(string message, string title)
        {
            Console.WriteLine($"[{title}] {message}");
        }

        /// <summary>Names the control, puts it at x, y with the given width and text, and adds it to parent.</summary>
        public static T Place<T>(this Control parent, T control, string name, int x, int y, int width, string text = "") where T : Control
        {
            control.Name = name;
            control.Location = new Point(x, y);
            control.Width = width;
            control.Text = text;
            parent.Controls.Add(control);
            return control;
        }
    }
}
