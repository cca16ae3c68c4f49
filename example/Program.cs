/*
 * Builds a form holding a formatted link label, a formatted text editor, a rounded group box and
 * an expandable group box, then runs it as the main window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.Misc;

/// <summary>A form holding each of the library's controls.</summary>
internal static class Program
{
    /// <summary>
    /// Windows Forms needs its UI thread in a single-threaded apartment.
    /// </summary>
    [STAThread]
    private static void Main()
    {
        Form form = new Form { Text = "Control library example", ClientSize = new Size(460, 330) };

        UltraFormattedLinkLabel label = new UltraFormattedLinkLabel
        {
            Text = "Read the <b>manual</b> or <a href=\"http://localhost/\">open the site</a>",
            Bounds = new Rectangle(10, 10, 440, 30)
        };

        UltraFormattedTextEditor editor = new UltraFormattedTextEditor
        {
            Text = "Type here",
            Bounds = new Rectangle(10, 50, 440, 30),
            BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid
        };

        UltraGroupBox groupBox = new UltraGroupBox { BorderStyle = GroupBoxBorderStyle.Rounded, Bounds = new Rectangle(10, 90, 215, 230) };
        // Colours left unset here fall back to the group box's own BackColor and ForeColor.
        groupBox.ContentAreaAppearance.BackColor = Color.LightSteelBlue;

        UltraExpandableGroupBox expandableGroupBox = new UltraExpandableGroupBox { Bounds = new Rectangle(235, 90, 215, 230) };
        // Child controls go into the panel, which is laid over the content area and shows it
        // through.
        expandableGroupBox.Panel.Controls.Add(new Label { Text = "A label in the panel", Location = new Point(10, 10), AutoSize = true });

        form.Controls.AddRange(new Control[] { label, editor, groupBox, expandableGroupBox });
        Application.Run(form);
    }
}
