#region Using directives

using System;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.Design;
using Infragistics.Win;
using Infragistics.Win.Misc;
using System.Drawing.Design;
using System.ComponentModel;
using System.Security.Permissions;

#endregion // Using directives

namespace Infragistics.Win.FormattedLinkLabel
{
    /// <summary>
    /// The base class for an control inherited UI element used by the Link Label <see cref="UltraFormattedLinkLabel"/> or the formatted text editor <see cref="UltraFormattedTextEditor"/> controls.
    /// </summary>
    public class FormattedTextEditorControlUIElementBase : ControlUIElementBase
    {
        /// <summary>
        /// Handed back to the editor on each access of EditorElement, so the editor can reuse and
        /// re-initialize it.
        /// </summary>
        private FormattedLinkEmbeddableUIElement formattedLinkEmbeddableElement = null;

        /// <summary>
        /// The control is passed twice to the base and also stored as the primary context, which
        /// the Control property casts back.
        /// </summary>
        internal FormattedTextEditorControlUIElementBase(UltraFormattedTextEditorBase control)
            : base(control, control)
        {
            this.PrimaryContext = control;
        }

        internal UltraFormattedTextEditorBase Control
        {
            // The cast holds because the only constructor stores an UltraFormattedTextEditorBase
            // as the primary context.
            get { return (UltraFormattedTextEditorBase)this.PrimaryContext; }
        }

        /// <summary>
        /// Initializes the appearance of the top element
        /// </summary>
        /// <param name="appData">AppearanceData to initialize</param>
        /// <param name="flags">AppearancePropFlags to resolve</param>
        protected override void InitAppearance(ref AppearanceData appData, ref AppearancePropFlags flags)
        {
            this.Control.ResolveAppearance(ref appData, ref flags);
        }

		/// <summary>
		/// Gets the element that draws the actual control <see cref="FormattedLinkEmbeddableUIElement"/> contained
		/// by the control's ui element.
		/// </summary>
		internal FormattedLinkEmbeddableUIElement EditorElement
		{
			get
			{
				// The editor is asked on every access, with the current element to reuse, so a
				// changed editor, owner or value is taken up.
				UltraFormattedTextEditorBase control = this.Control;
				// The cast assumes the control's editor always hands back a
				// FormattedLinkEmbeddableUIElement; any other element type throws here.
				this.formattedLinkEmbeddableElement = (FormattedLinkEmbeddableUIElement)control.Editor.GetEmbeddableElement(
					this, control.EditorOwnerInfo, control, true, true, true, this.formattedLinkEmbeddableElement);

				return this.formattedLinkEmbeddableElement;
			}
		}

        /// <summary>
        /// Creates and positions child elements.
        /// </summary>
		protected override void PositionChildElements()
		{
			// Children are cleared and re-added on every pass, so the cached editor element is
			// always the only child.
			this.ChildElements.Clear();
			
			FormattedLinkEmbeddableUIElement element = this.EditorElement;
			
			// The editor element fills the area inside this element's borders, so the borders stay
			// drawn by this element.
			element.Rect = this.RectInsideBorders;
            this.ChildElements.Add(element);
		}

		/// <summary>
		/// Handles logical actions requested by the application.
		/// </summary>
		/// <param name="actionCode">The action code.</param>
		/// <param name="shift">True if the shift key is down.</param>
		/// <param name="control">True if the control key is down.</param>
		/// <returns>True if the action code was handled.</returns>
		protected override bool PerformKeyAction(Enum actionCode, bool shift, bool control)
		{
			// Returning false leaves every key action unhandled at this level.
			return false;
		}

		/// <summary>
		/// Draws the background color of the element
		/// </summary>
		/// <param name="drawParams">UIElementDrawParams</param>
		protected override void DrawBackColor(ref UIElementDrawParams drawParams)
		{
			// Overriden to prevent the control's element from drawing it's BackColor
		}

		/// <summary>
		/// Draws the element's padded and unpadded background images in the element's background area.
		/// This function is called independently of the element's style.
		/// </summary>
		/// <param name="drawParams">UIElementDrawParams</param>
		protected override void DrawImageBackground(ref UIElementDrawParams drawParams)
		{
			// Overriden to prevent the control's element from drawing its background image
		}

        /// <summary>
        /// Returns the UI Role for this element.
        /// </summary>
        public override AppStyling.UIRole UIRole
        {
            get
            {
                // The UI role comes from the control, so application styling targets the same role
                // for this element and the control.
                return StyleUtils.GetMainRole(this.Control);
            }
        }
    }
}
