using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// WinForms under Mono wants one control tree at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Shows controls on a form and plays the user's part on them.</summary>
internal static class Ui
{
    internal static Form Show(params Control[] controls)
    {
        Form form = new Form { ClientSize = new Size(400, 300) };
        form.Controls.AddRange(controls);
        form.Show();
        Application.DoEvents();
        return form;
    }

    /// <summary>Calls a protected Control.OnXxx method, as the message loop does for a user's input.</summary>
    internal static void Raise(Control control, string method, EventArgs e)
    {
        typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
    }

    internal static void Type(Control control, string text)
    {
        foreach (char c in text)
        {
            if (c == '\b')
                Raise(control, "OnKeyDown", new KeyEventArgs(Keys.Back));
            else
                Raise(control, "OnKeyPress", new KeyPressEventArgs(c));
        }
    }

    internal static void Press(Control control, int x, int y)
    {
        Raise(control, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
    }

    /// <summary>The control as it paints itself.</summary>
    internal static Bitmap Snapshot(Control control)
    {
        Bitmap bitmap = new Bitmap(control.Width, control.Height);
        control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, control.Size));
        return bitmap;
    }

    internal static bool Shows(Bitmap bitmap, Color color)
    {
        for (int x = 0; x < bitmap.Width; x++)
            for (int y = 0; y < bitmap.Height; y++)
                if (bitmap.GetPixel(x, y).ToArgb() == color.ToArgb())
                    return true;
        return false;
    }
}
