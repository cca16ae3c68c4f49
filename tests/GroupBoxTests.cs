/*
 * Tests of the two group box controls, each shown on a form through the Ui helper when rendering
 * or visibility matters. The expandable box is checked to keep its Panel as its only child, to
 * reject adding any other control or removing the panel with messages looked up by resource key,
 * and to dispose the panel along with itself. The plain box is painted to a bitmap and its
 * content-area colour is probed at the centre and near each corner.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Xunit;

public class GroupBoxTests
{
    [Fact]
    public void ExpandableGroupBoxHoldsItsContentInOnePanel()
    {
        UltraExpandableGroupBox groupBox = new UltraExpandableGroupBox { Size = new Size(200, 100) };
        Label label = new Label { Text = "inside" };
        groupBox.Panel.Controls.Add(label);
        // The returned form is disposed when the using block ends, and the group box goes with it
        // as one of its child controls.
        using (Ui.Show(groupBox))
        {
            Assert.IsType<ExpandableGroupBoxControlCollection>(groupBox.Controls);
            Assert.Same(groupBox.Panel, Assert.Single(groupBox.Controls));
            // The panel is inset one pixel on every side: 200 - 2 = 198 wide and 100 - 2 = 98
            // high, starting at (1, 1).
            Assert.Equal(new Rectangle(1, 1, 198, 98), groupBox.Panel.Bounds);
            Assert.True(label.Visible);

            // Content has to go through Panel.Controls; the box's own collection refuses anything
            // else.
            ArgumentException e = Assert.Throws<ArgumentException>(() => groupBox.Controls.Add(new Button()));
            Assert.Equal(SR.GetString("LE_UltraExpandableGroupBox_0"), e.Message);
        }
    }

    [Theory]
    [InlineData(GroupBoxBorderStyle.Rounded, true)]
    [InlineData(GroupBoxBorderStyle.Rectangular, false)]
    public void OnlyTheRoundedContentAreaCutsItsCorners(GroupBoxBorderStyle borderStyle, bool cut)
    {
        UltraGroupBox groupBox = new UltraGroupBox { Size = new Size(100, 60), BackColor = Color.Red, BorderStyle = borderStyle };
        groupBox.ContentAreaAppearance.BackColor = Color.Green;
        using (Ui.Show(groupBox))
        {
            Bitmap bitmap = Ui.Snapshot(groupBox);
            Assert.Equal(Color.Green.ToArgb(), bitmap.GetPixel(50, 30).ToArgb());
            Color corner = cut ? Color.Red : Color.Green;
            // Each point lies one pixel in from an edge of the 100 x 60 box. A rounded content
            // area leaves these pixels in the control's red back colour, while a rectangular one
            // fills them with green.
            foreach (Point point in new[] { new Point(1, 1), new Point(98, 1), new Point(1, 58), new Point(98, 58) })
                Assert.Equal(corner.ToArgb(), bitmap.GetPixel(point.X, point.Y).ToArgb());
        }
    }

    [Fact]
    public void PanelIsRemovedOnlyWhenTheGroupBoxIsDisposed()
    {
        UltraExpandableGroupBox groupBox = new UltraExpandableGroupBox();
        UltraExpandableGroupBoxPanel panel = groupBox.Panel;

        // The panel is not removed here, so disposing the box below still reaches it.
        ArgumentException e = Assert.Throws<ArgumentException>(() => groupBox.Controls.Remove(panel));
        Assert.Equal(SR.GetString("LE_UltraExpandableGroupBox_1"), e.Message);

        groupBox.Dispose();
        Assert.True(panel.IsDisposed);
    }
}
