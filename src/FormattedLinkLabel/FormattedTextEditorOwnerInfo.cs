#region Using directives

using System;
using System.Windows.Forms;
using System.Security.Permissions;
using System.ComponentModel;
using System.Drawing;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinSpellChecker;

using Infragistics.Shared;
using Infragistics.Win.UltraWinScrollBar;
using Infragistics.Win.Design;

#endregion // Using directives

namespace Infragistics.Win.FormattedLinkLabel
{
	/// <summary>
	/// Answers the embeddable editor's questions about appearance, padding, borders, images and
	/// wrapping by reading them from the hosting control.
	/// </summary>
	internal class FormattedTextEditorOwnerInfoBase : EditorButtonControlBase.EditorButtonOwnerInfo
	{
        #region Private Variables

        protected UltraFormattedTextEditorBase control = null;

        #endregion // Private Variables

        #region Constructors

        /// <summary>
        /// The base constructor gets the control before the null check runs, so a null control
        /// reaches the base first and only then throws here.
        /// </summary>
        internal FormattedTextEditorOwnerInfoBase(UltraFormattedTextEditorBase control) : base(control)
        {
            if (control == null)
                throw new ArgumentNullException();

            this.control = control;
        }

        #endregion // Constructors

        #region Properties

        internal UltraFormattedTextEditorBase Control
        {
            get { return this.control; }
        }

        #endregion // Properties

		#region Base class overrides

		#region GetPadding

		/// <summary>
		/// Retrieves padding that is used when sizing an element.
		/// </summary>
		/// <param name="ownerContext">User context passed to <see cref="EmbeddableTextBoxBase.EditorOwnerInfo"/>e</param>
		/// <param name="padding">Returns the padding that an element should use when positioning its child elements</param>
		/// <returns>True if the editor should use the returned value; otherwise the default value as supplied
		/// by the editor will be used</returns>
		public override bool GetPadding(object ownerContext, out Size padding)
		{
			// The control's Padding is always used; returning true stops the editor from falling
			// back to its own default padding.
			padding = this.Control.Padding;
			return true;
		}
		#endregion //GetPadding

		#region GetValue

		/// <summary>
		/// Returns the value to use when positioning the cursor (such as parsing of a masked edit control).
		/// </summary>
		/// <param name="ownerContext">User context passed to <see cref="EmbeddableTextBoxBase.EditorOwnerInfo"/></param>
		/// <returns>The value to use when positioning the cursor</returns>
		public override object GetValue(object ownerContext)
		{
			// return the value that would be used with positioning the caret instead
			// of the actual value. the scenario considered here is when the mask is applied...
			return this.Control.GetCachedParsedValue();
		}
		#endregion //GetValue

		#region ResolveAppearance

		/// <summary>
		/// Retrieves the attributes for the associated element
		/// </summary>
		/// <param name="ownerContext"><see cref="EmbeddableEditorBase.EditorOwnerInfo"/>e</param>
		/// <param name="appearance">AppearanceData object whose members should be used to return the resolved values</param>
		/// <param name="requestedProps">Flags indicating which properties are required in the AppearanceData object</param>
		/// <param name="hotTracking"><b>True</b> if the element is being drawn as part of hot tracking, otherwise <b>false</b>.</param>
		/// <param name="area">Used to indicate which part of an element the appearance will be used to draw. The UIElement will invoke the method
		/// once per client area that will be drawn so the appearance will not expected to include opaque border information.</param>
		/// <param name="customArea">Specifies the name of the custom area for which an appearance should be resovled. Only used if the <i>area</i> is 'Custom'.</param>
		/// <returns>A boolean indicating if the appearance was resolved</returns>
		public override bool ResolveAppearance(object ownerContext, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, EmbeddableEditorArea area, bool hotTracking, string customArea)
		{
			// The default and text areas both resolve from the control's own appearance and always
			// count as resolved.
			if (EmbeddableEditorArea.Default	== area || 
				EmbeddableEditorArea.Text		== area)
			{
				this.Control.ResolveAppearance(ref appearance, ref requestedProps);
				return true;
			}
			else if (EmbeddableEditorArea.Custom == area)
			{
				// A custom area with a null name resolves nothing and falls through to return
				// false.
				if (customArea != null)
					return this.Control.ResolveCustomAreaAppearance(ref appearance, ref requestedProps, customArea);
			}

			// Any other area is reported as unresolved, so the editor uses its own defaults for
			// it.
			return false;
		}
		#endregion //ResolveAppearance
			
		#region GetImageTransparentColor

		/// <summary>
		/// Returns the color to treat as a transparent color in the edit's image
		/// </summary>
		/// <param name="ownerContext">User context passed to <see cref="EmbeddableTextBoxBase.EditorOwnerInfo"/></param>
		/// <returns>A Color value</returns>
		public override Color GetImageTransparentColor(object ownerContext)
		{
			return this.Control.ImageTransparentColorResolved;
		}

		#endregion //GetImageTransparentColor

		#region GetImageList

		/// <summary>
		/// Returns the ImageList to use when drawing the toggle switch.
		/// </summary>
		/// <param name="ownerContext">User context passed to <see cref="EmbeddableEditorBase.EditorOwnerInfo"/></param>
		/// <returns>An ImageList to use when drawing the toggle switch.</returns>
		public override ImageList GetImageList(object ownerContext)
		{
			return this.Control.ImageList;
		}
		#endregion //GetImageList

		#region EnterEditModeOnClick

		/// <summary>
		/// Returns whether the editor enters edit mode on a click
		/// </summary>
		/// <param name="ownerContext">User context passed to <see cref="EmbeddableEditorBase.EditorOwnerInfo"/></param>
		/// <returns>True if an editor should automatically enter edit mode </returns>
		public override bool EnterEditModeOnClick(object ownerContext)
		{
			// A click never starts edit mode through this setting; the editor subclass enters edit
			// mode itself in OnEditorMouseDown.
			return false;
		}

		#endregion //EnterEditModeOnClick	
				
		#region GetBorderStyle

		/// <summary>
		/// Gets the border style of the ui element used to draw the editor
		/// </summary>
		/// <param name="ownerContext">User context passed to <see cref="EmbeddableEditorBase.EditorOwnerInfo"/></param>
		/// <param name="borderStyle">Border style</param>
		/// <returns>True if the editor should use the returned value; otherwise the default value as supplied
		/// by the editor will be used</returns>
		public override bool GetBorderStyle(object ownerContext, out UIElementBorderStyle borderStyle)
		{
			// Always overrides the editor's border style with the control's resolved style.
			borderStyle = this.Control.BorderStyleResolved;
			return true;
		}
		#endregion //GetBorderStyle	
			
		#region WrapText
		/// <summary>
		/// Returns a boolean indicating whether to wrap the text.
		/// </summary>
		/// <param name="ownerContext">User context passed to <see cref="EmbeddableEditorBase.EditorOwnerInfo"/></param>
		/// <returns>A boolean value with text alignment information.</returns>
		public override bool WrapText(object ownerContext)
		{
			return this.Control.WrapText;
		}
		#endregion //WrapText

		#region OnEditorMouseDown

		/// <summary>
		/// Positions the caret at the current mouse location if the editor allows it or takes any other action
		/// required (such as showing the drop down)
		/// </summary>
		/// <param name="embeddableElem">The element that implements IEmbeddableUIElement.</param>
		/// <param name="e">The EmbeddableMouseDownEventArgs containing the event data.</param>
		public override void OnEditorMouseDown(EmbeddableUIElementBase embeddableElem, EmbeddableMouseDownEventArgs e)
		{
			// we don't need to do anything in this case since don't have a caret
			e.EatMessage = true;
		}
		#endregion //OnEditorMouseDown	
	
		#region IsKeyMapped
		/// <summary>
		/// Used to override the editor owner's behavior regarding key mapping. For example, if an element
		/// originally returned true for a key it was originally mapped to, only to return false later, and
		/// that element is directly mapped (<see cref="IEmbeddableUIElement.KeyAction"/>), then the control will
		/// not longer handle the key.
		/// </summary>
		/// <param name="keyData">Keys data to be tested whether it is mapped</param>
		/// <param name="element">The element which is asking whether the key is mapped</param>
		public override bool IsKeyMapped(Keys keyData, EmbeddableUIElementBase element)
		{
			// No key is reported as mapped, so the element never keeps handling a key through this
			// owner.
			return false;			
		}
		#endregion //IsKeyMapped

		#region GetScrollBarLook

		/// <summary>
		/// Allows the EmbeddableEditor to use the ScrollBarLook of the owner as opposed to its own when displaying scrollbars that need to appear flat.
		/// </summary>
		/// <param name="ownerContext"><see cref="EmbeddableEditorBase.EditorOwnerInfo"/>e</param>
		/// <returns>ScrollBarLook to use when drawing flat scrollbar or null to allow the editor to resolve a default look</returns>
		public override ScrollBarLook GetScrollBarLook(object ownerContext)
		{
			// if the control has a scroll bar look, then use it
            if (this.Control.HasScrollbarLook)
                return this.Control.ScrollBarLook;
				

			// no custom look
			return null;
		}
		#endregion //GetScrollBarLook

		#endregion // Base class overrides
	}

	/// <summary>
	/// Owner for the link label: editor button events are always raised and hot tracking is always
	/// off.
	/// </summary>
	internal class FormattedLinkLabelOwnerInfo : FormattedTextEditorOwnerInfoBase
	{
		#region Constructors

		internal FormattedLinkLabelOwnerInfo(UltraFormattedLinkLabel linkLabelControl) : base(linkLabelControl)
			{
			}

		#endregion // Constructors	

		#region Properties

		/// <summary>
		/// The cast holds because the only constructor takes an UltraFormattedLinkLabel.
		/// </summary>
		internal UltraFormattedLinkLabel LinkLabel
		{
			get { return (UltraFormattedLinkLabel)this.control; }
		}

		#endregion // Properties

		#region Base Class Overrides

		/// <summary>
		/// Returns whether editor button events should always be raised or only when the corresponding
		/// button is visible.
		/// </summary>
		/// <param name="ownerContext">User context passed to <see cref="EmbeddableEditorBase.EditorOwnerInfo"/></param>
		/// <returns>True to have the editor button always raise events.</returns>
		public override bool AlwaysRaiseEditorButtonEvents(object ownerContext)
			{
				// Events are raised even when the matching editor button is not visible.
				return true;
			}
			
		#region IsHotTrackingEnabled

		/// <summary>
		/// Returns whether hot tracking is enabled or not. If hot tracking disabled no borders around the editor 
		/// will be displayed when hovering with mouse.
		/// </summary>
		/// <param name="ownerContext">User context passed to <see cref="EmbeddableEditorBase.EditorOwnerInfo"/></param>
		/// <returns>True if hot tracking is enabled, false if hot tracking is disabled.</returns>
		public override bool IsHotTrackingEnabled(object ownerContext)
			{
				// Hot tracking is always disabled, so no hover border is drawn around the label.
				return false;
			}
			#endregion // IsHotTrackingEnabled

		#endregion // Base Class Overrides
	}

	/// <summary>
	/// Owner for the editable control: adds read-only state, entering edit mode on click, display
	/// style, always-in-edit-mode, spell checking and active drawing.
	/// </summary>
	internal class FormattedTextEditorOwnerInfo : FormattedTextEditorOwnerInfoBase
	{
		#region Constructors

		internal FormattedTextEditorOwnerInfo(UltraFormattedTextEditor control) : base(control)
		{
			
		}

		#endregion //Constructors

		#region Properties

		/// <summary>
		/// The cast holds because the only constructor takes an UltraFormattedTextEditor.
		/// </summary>
		internal UltraFormattedTextEditor FormattedTextEditor
		{
			get { return (UltraFormattedTextEditor)this.control; }
		}

		#endregion // Properties

		#region Base Class Overrides

		#region IsReadOnly

		/// <summary>
		/// Returns whether the editor is read-only (ie. controls whether accepts keyboard input).
		/// </summary>
		/// <param name="ownerContext">User context passed to <see cref="EmbeddableEditorBase.EditorOwnerInfo"/></param>
		/// <returns>True if the editor is read-only.</returns>
		public override bool IsReadOnly(object ownerContext)
		{
			// Read-only blocks keyboard input only; OnEditorMouseDown still enters edit mode on a
			// click.
			return this.FormattedTextEditor.ReadOnly;
		}
		#endregion // IsReadOnly

		#region OnEditorMouseDown

		/// <summary>
		/// Positions the caret at the current mouse location if the editor allows it or takes any other action
		/// required (such as showing the drop down)
		/// </summary>
		/// <param name="embeddableElem">The element that implements IEmbeddableUIElement.</param>
		/// <param name="e">The EmbeddableMouseDownEventArgs containing the event data.</param>
		public override void OnEditorMouseDown(EmbeddableUIElementBase embeddableElem, EmbeddableMouseDownEventArgs e)
		{
			// Overrides the base handler, which only eats the message, so that a click can start
			// editing.
			EmbeddableEditorBase editor = this.Control.Editor;

			// At design time a click never enters edit mode or moves focus; the message is still
			// eaten.
			if (!this.DesignMode)
			{
				// Only enters edit mode for an element that belongs to this control's editor and
				// only when not already editing.
				if (!editor.IsInEditMode && embeddableElem.Editor == editor)
					editor.EnterEditMode(embeddableElem);

				// Focus is taken only after edit mode was actually entered, and only when focus is
				// not already within the control.
				if (editor.IsInEditMode && !this.control.ContainsFocus)
					this.control.Focus();
			}
			// Always eaten, so the click is not passed on for further default handling.
			e.EatMessage = true;
		}
		#endregion //OnEditorMouseDown	
			
		#region GetDisplayStyle

		/// <summary>
		/// Returns the display style to use when drawing the embeddable element.
		/// </summary>
		/// <param name="ownerContext">User context passed to <see cref="EmbeddableEditorBase.EditorOwnerInfo"/></param>
		/// <returns>The EmbeddableElementDisplayStyle to use when drawing the embeddable element</returns>
		public override EmbeddableElementDisplayStyle GetDisplayStyle(object ownerContext)
		{
			return this.FormattedTextEditor.DisplayStyleResolved;
		}
		#endregion //GetDisplayStyle	

		#region IsEditorAlwaysInEditMode

		/// <summary>
		/// Returns whether the editor should always be in edit mode. If this is set to true
		/// then that disables navigation using the arrow keys.
		/// </summary>
		/// <param name="editor">Editor whose AlwaysInEditMode is checked</param>
		public override bool IsEditorAlwaysInEditMode(EmbeddableEditorBase editor)
		{
			return this.FormattedTextEditor.AlwaysInEditMode;
		}
		#endregion //IsEditorAlwaysInEditMode

		#region GetSpellChecker

		/// <summary>
		/// Returns the IUltraSpellChecker associated with the ultra editor.
		/// </summary>
		/// <param name="ownerContext">User context passed to <see cref="EmbeddableEditorBase.EditorOwnerInfo"/></param>
		/// <returns>An IUltraSpellChecker.</returns>
		public override IUltraSpellChecker GetSpellChecker(object ownerContext)
		{
			// The control's own spell checker takes priority; the base lookup is used only when
			// none is set.
			IUltraSpellChecker val = this.FormattedTextEditor.SpellChecker;
			if (null != val)
				return val;

			return base.GetSpellChecker(ownerContext);
		}
		#endregion //GetSpellChecker

		#region DrawAsActive

		/// <summary>
		/// Returns whether the element should be drawn as though having focus. If true is returned then the focus related items are drawn (appearance, caret in editor, image, etc)
		/// </summary>
		/// <param name="ownerContext">User context passed to <see cref="EmbeddableEditorBase.EditorOwnerInfo"/></param>
		/// <returns>True if the element should be drawn as though having the focus</returns>
		public override DefaultableBoolean DrawAsActive(object ownerContext)
		{
			// At design time the element always draws as active, even if the control is disabled.
			if (this.DesignMode)
				return DefaultableBoolean.True;

			// A disabled control never draws as active; otherwise the base decides.
			if (!this.control.Enabled)
				return DefaultableBoolean.False;

			return base.DrawAsActive(ownerContext);
		}
		#endregion //DrawAsActive	
    
		#endregion // Base Class Overrides
	}

    /// <summary>
    /// The inherited ui element that holds the <see cref="UltraFormattedTextEditor"/> control ui element and the editor's ui element
    /// </summary>
    public class FormattedTextEditorControlUIElement: FormattedTextEditorControlUIElementBase
    {
        internal FormattedTextEditorControlUIElement(UltraFormattedTextEditor formattedTextEditor)
            : base(formattedTextEditor)
        {
        }

        internal UltraFormattedTextEditor FormattedTextEditor
        {
            // The cast holds because the only constructor takes an UltraFormattedTextEditor.
            get { return (UltraFormattedTextEditor)this.Control; }
        }
    }
}
