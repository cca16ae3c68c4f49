#region Using directives

using Infragistics.Shared;
using Infragistics.Win.Design;
using Infragistics.Win;
using System.Drawing.Design;
using System.Windows.Forms;

#endregion // Using directives

namespace Infragistics.Win.FormattedLinkLabel
{
    /// <summary>
    /// The inherited ui element that holds the <see cref="UltraFormattedLinkLabel"/> control ui element and the label's ui element
    /// </summary>
    public class FormattedLinkLabelControlUIElement: FormattedTextEditorControlUIElementBase
    {
        internal FormattedLinkLabelControlUIElement(UltraFormattedLinkLabel linkLabel)
            : base(linkLabel)
        {
        }

        internal UltraFormattedLinkLabel LinkLabel
        {
            // The cast holds because the only constructor takes an UltraFormattedLinkLabel.
            get { return (UltraFormattedLinkLabel)this.Control; }
        }
    }
}
