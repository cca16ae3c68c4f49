/*
 * Tests of the formatted link label, covering what it paints, how it sizes itself and how its
 * appearance is resolved. The first test shows the label on a form and checks its border, padding
 * and text colours in a snapshot, then sends a simulated mouse press to it. The sizing test runs
 * on a label with no form. The last two tests call ResolveAppearance directly and read both the
 * AppearanceData filled in and the flags left over, where a cleared flag marks a property as
 * resolved.
 */
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.FormattedLinkLabel;
using Xunit;

public class LinkLabelTests
{
    [Fact]
    public void LabelShowsItsMarkupTextInItsColoursAndStaysOutOfEditModeOnClick()
    {
        UltraFormattedLinkLabel label = new UltraFormattedLinkLabel
        {
            Text = "Read the <b>manual</b> or <a href=\"http://localhost/\">open the site</a>",
            BackColor = Color.Yellow,
            ForeColor = Color.Blue,
            Size = new Size(300, 40),
            Padding = new Size(6, 6),
            BorderStyle = UIElementBorderStyle.Solid
        };
        using (Ui.Show(label))
        {
            Assert.Null(((IUltraLicensedComponent)label).License);
            // The value held by the editor owner is the text with its markup tags removed, so the
            // bold and anchor tags do not appear in it.
            Assert.Equal("Read the manual or open the site", label.UIElement.EditorElement.Owner.GetValue(label));

            Bitmap bitmap = Ui.Snapshot(label);
            // Column 0 is the solid border; no border colour is set, so it paints in
            // SystemColors.WindowFrame. Column 3 falls inside the 6-pixel padding and shows the
            // yellow back colour.
            Assert.Equal(SystemColors.WindowFrame.ToArgb(), bitmap.GetPixel(0, 20).ToArgb());
            Assert.Equal(Color.Yellow.ToArgb(), bitmap.GetPixel(3, 20).ToArgb());
            Assert.True(Ui.Shows(bitmap, Color.Blue));

            label.Text = "";
            // With empty text no pixel in the fore colour is painted, so the blue seen earlier
            // came from the text.
            Assert.False(Ui.Shows(Ui.Snapshot(label), Color.Blue));

            // Press calls OnMouseDown by reflection, standing in for a left click at (10, 10).
            Ui.Press(label, 10, 10);
            Assert.False(label.Editor.IsInEditMode);
        }
    }

    [Fact]
    public void AutoSizedLabelFitsItsText()
    {
        UltraFormattedLinkLabel label = new UltraFormattedLinkLabel { AutoSize = true, Text = "<b>short</b>" };
        // The width is read before any form is shown, so AutoSize must resize the label as soon as
        // Text is set.
        int shortWidth = label.Width;

        label.Text = "<b>short</b> and a good deal longer";

        Assert.True(label.Width > shortWidth);
        // The width equals the measured width of the plain text in the label's font, so the markup
        // adds nothing to it.
        Assert.Equal(TextRenderer.MeasureText("short and a good deal longer", label.Font).Width, label.Width);
    }

    [Fact]
    public void OwnerResolvesTheControlsAppearanceForDefaultAndTextAreasOnly()
    {
        UltraFormattedLinkLabel label = new UltraFormattedLinkLabel { BackColor = Color.Yellow };
        EmbeddableEditorOwnerBase owner = label.EditorOwnerInfo;

        // For these two areas the owner copies the control's back colour and clears the BackColor
        // flag, leaving flags at 0.
        foreach (EmbeddableEditorArea area in new[] { EmbeddableEditorArea.Default, EmbeddableEditorArea.Text })
        {
            AppearanceData data = new AppearanceData();
            AppearancePropFlags flags = AppearancePropFlags.BackColor;
            Assert.True(owner.ResolveAppearance(label, ref data, ref flags, area, false, null));
            Assert.Equal(Color.Yellow, data.BackColor);
            Assert.Equal((AppearancePropFlags)0, flags);
        }

        // Both calls in each pass share one data and flags pair. For Custom and Image areas, with
        // the custom area name "Link" or null, the owner returns false, leaves the back colour
        // empty and keeps the flag set.
        foreach (string customArea in new[] { "Link", null })
        {
            AppearanceData data = new AppearanceData();
            AppearancePropFlags flags = AppearancePropFlags.BackColor;
            Assert.False(owner.ResolveAppearance(label, ref data, ref flags, EmbeddableEditorArea.Custom, false, customArea));
            Assert.False(owner.ResolveAppearance(label, ref data, ref flags, EmbeddableEditorArea.Image, false, customArea));
            Assert.True(data.BackColor.IsEmpty);
            Assert.Equal(AppearancePropFlags.BackColor, flags);
        }
    }

    [Fact]
    public void AppearanceWinsOverTheLabelsDefaultColours()
    {
        UltraFormattedLinkLabel label = new UltraFormattedLinkLabel { BackColor = Color.Yellow, ForeColor = Color.Blue };
        label.Appearance.ForeColor = Color.Red;
        AppearanceData data = new AppearanceData();
        AppearancePropFlags flags = AppearancePropFlags.BackColor | AppearancePropFlags.ForeColor | AppearancePropFlags.BorderColor;

        // Each colour comes from a different place: back colour from the control, fore colour from
        // Appearance (red beating the control's blue), and border colour from the WindowFrame
        // default. All three flags end up cleared.
        label.ResolveAppearance(ref data, ref flags);

        Assert.Equal(Color.Yellow, data.BackColor);
        Assert.Equal(Color.Red, data.ForeColor);
        Assert.Equal(SystemColors.WindowFrame, data.BorderColor);
        Assert.Equal((AppearancePropFlags)0, flags);
    }
}
