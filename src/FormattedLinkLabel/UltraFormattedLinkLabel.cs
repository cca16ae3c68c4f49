using System;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Diagnostics.CodeAnalysis;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

// JJD 6/29/03 - Added new FormattedLinkLabel control
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Shared;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.FormattedLinkLabel
{
    /// <summary>
    ///    Use this class to display and manage formatted text as a link. 
    /// </summary>
    /// <remarks>
    /// 	<para class="body">The <see cref="UltraFormattedLinkLabel"/> uses a simplified grammar of User Interface (UI) markup to define the formatting. This simplified grammar of UI markup is based on and uses the subset of SGML that we call XAML which is defined in the XAML Schema.</para>
    /// </remarks>
    [ LicenseProviderAttribute(typeof(Infragistics.Shared.UltraLicenseProvider)) ]
    [LocalizedDescription("LD_UltraFormattedLinkLabel")]
    [Infragistics.Shared.UltraLicense("UltraFormattedLinkLabel")]
	[ToolboxBitmapAttribute( typeof( Infragistics.Win.Misc.ControlBase ), "ToolboxBitmaps.CLR1.UltraFormattedLinkLabel.bmp" ) ]
	[DesignerAttribute("Infragistics.Win.FormattedLinkLabel.Design.UltraFormattedLinkLabelDesigner, Infragistics.Win.v6.3.Design, Version=6.3.20063.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb" )]
	public class UltraFormattedLinkLabel : UltraFormattedTextEditorBase, IUltraLicensedComponent
	{        
        #region Private Variables

        /// <summary>
        /// Holds whatever LicenseManager.Validate returned, cast to UltraLicense; stays null when
        /// validation threw FileNotFoundException or returned some other license type.
        /// </summary>
        private Infragistics.Shared.UltraLicense license = null;

        #endregion // Private Variables

        #region Constructor

        /// <summary>
        /// Initializes a new <see cref="UltraFormattedLinkLabel"/>
        /// </summary>		
        public UltraFormattedLinkLabel() : base ()
		{
             // Only FileNotFoundException is swallowed, so the control can still be constructed
             // when that file is absent; any other exception from Validate propagates out of the
             // constructor.
             try   
             {
                  this.license = 
                       LicenseManager.Validate( typeof( Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel ), this ) 
                       as Infragistics.Shared.UltraLicense;
             }
             catch( System.IO.FileNotFoundException )
             {}
		}

        #endregion //Constructor

		#region TabStop

		/// <summary>
		/// Returns or sets whether the user can give the focus to the control using the TAB key.
		/// </summary>
		[DefaultValue(false)]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new bool TabStop
		{
			// Hidden from the property grid and IntelliSense and given a DefaultValue of false;
			// the value itself is simply passed through to the base control.
			get { return base.TabStop; }
			set { base.TabStop = value; }
		}

		#endregion // TabStop

		#region ImeMode

		// AS 1/15/04 common
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
		public new ImeMode ImeMode
		{
			// Hidden from the designer and from IntelliSense; reads and writes go straight to the
			// base control.
			get { return base.ImeMode; }
			set { base.ImeMode = value; }
		}

		// AS 1/15/04 common
		/// <summary>
		/// Returns the default ime mode (ImeMode.Disable)
		/// </summary>
		protected override ImeMode DefaultImeMode
		{
			get
            {
                // Input method editors are disabled by default, because this label displays text
                // and does not take typed input.
                return System.Windows.Forms.ImeMode.Disable;
            }
		}

		#endregion // ImeMode

		#region CreateComponentRole

		/// <summary>
		/// Called to create the ComponentRole object associated with this component.
		/// </summary>
		protected override ComponentRole CreateComponentRole()
		{
			// Ties this control to the UltraFormattedLinkLabel component type, so application
			// styling resolves its settings under that type rather than the text editor's.
			return new MiscControlRole(this, StyleUtils.ComponentType.UltraFormattedLinkLabel);
		}

		#endregion // CreateComponentRole

		#region CreateEditorOwner

		/// <summary>
		/// Called to create a new FormattedLinkLabelOwnerInfo.
		/// </summary>
        protected override EmbeddableEditorOwnerBase CreateEditorOwner()
        {
            // The label supplies its own owner type; the text editor subclass supplies
            // FormattedTextEditorOwnerInfo instead.
            return new FormattedLinkLabelOwnerInfo( this );
        }

		#endregion // CreateEditorOwner

		#region CreateControlUIElement

		internal override FormattedTextEditorControlUIElementBase CreateControlUIElement()
		{
			// The type created here must be FormattedLinkLabelControlUIElement, because the
			// UIElement property casts ControlUIElement to that type.
			return new FormattedLinkLabelControlUIElement( this );
		}

		#endregion // CreateControlUIElement

		#region UIElement

		/// <summary>
		/// Returns the control's main UIElement.
		/// </summary>
		[ Browsable(false) ]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FormattedLinkLabelControlUIElement UIElement
        {
            get
            {
                // The cast succeeds because CreateControlUIElement always creates a
                // FormattedLinkLabelControlUIElement.
                return (FormattedLinkLabelControlUIElement)base.ControlUIElement;
            }
		}

		#endregion // UIElement

		#region ResolveDefaultColors

		/// <summary>
		/// Fills in defaults for every appearance property still requested and clears each flag
		/// once it is set, so later resolution steps do not overwrite these values.
		/// </summary>
		internal override void ResolveDefaultColors( 
			ref AppearanceData appData, 
			ref AppearancePropFlags requestedProps )
		{
            // JJD 10/12/04
            // For backcolor use the control's BackColor
            //
			if (0 != (requestedProps & AppearancePropFlags.BackColor))
			{
				// The back and fore colors come from the control's own properties, so the label
				// blends in with whatever colors its container assigns.
				appData.BackColor = this.BackColor;
				requestedProps &= ~AppearancePropFlags.BackColor;
			}

			if (0 != (requestedProps & AppearancePropFlags.ForeColor))
			{
				appData.ForeColor = this.ForeColor;
				requestedProps &= ~AppearancePropFlags.ForeColor;
			}

			if (0 != (requestedProps & AppearancePropFlags.BackColorDisabled))
			{
				// The disabled back color and both border colors fall back to fixed system colors.
				appData.BackColorDisabled = SystemColors.Control;
				requestedProps &= ~AppearancePropFlags.BackColorDisabled;
			}

			if (0 != (requestedProps & AppearancePropFlags.BorderColor))
			{
				appData.BorderColor = SystemColors.WindowFrame;
				requestedProps &= ~AppearancePropFlags.BorderColor;
			}

			if (0 != (requestedProps & AppearancePropFlags.BorderColor3DBase))
			{
				appData.BorderColor3DBase = SystemColors.Control;
				requestedProps &= ~AppearancePropFlags.BorderColor3DBase;
			}
		}

		#endregion // ResolveDefaultColors

		#region PerformAction

		/// <summary>
		/// Executes the method associated with the specified action code.
		/// </summary>
		/// <param name="actionCode">
		/// The actionCode representing the method to be performed by the editor.
		/// </param>
		/// <param name="shift">
		/// A value indicating whether the shift key is currently pressed.
		/// This parameter can be passed to the various ProcessFormattedLink methods as the value 
		/// of the FormattedLinkEditor's IsInSelectionMode property.
		/// </param>
		/// <param name="control">
		/// A value indicating whether the control key is currently pressed.
		/// </param>
        [ EditorBrowsable( EditorBrowsableState.Never ) ]
        public override bool PerformAction( FormattedLinkEditorAction actionCode, bool shift, bool control )
		{
			// Only forwards to the base implementation; the override exists so the method can
			// carry the EditorBrowsable Never attribute.
			return base.PerformAction( actionCode, shift, control );
		}

		#endregion // PerformAction

        #region About

        /// <summary>
        /// Gets the license information which will be displayed in the
        /// control's design mode property grid (using an editor
        /// for the property).
        /// </summary>
        [ LocalizedDescription("LD_UltraFormattedLinkLabel_P_About")]
        [LocalizedCategory("LC_Design")]
        [DesignOnly(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ParenthesizePropertyName(true)]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Editor(typeof(AboutDialogEditor), typeof(UITypeEditor))]
        public object About
        {
            get
            {
                // Always returns null; the property exists only so the designer can show the about
                // dialog through AboutDialogEditor.
                return null;
            }
        } //About

        #endregion About

        #region IUltraLicensedComponent Interface

        Infragistics.Shared.UltraLicense IUltraLicensedComponent.License
        {
            get
            {
				// Null when license validation failed or threw FileNotFoundException in the
				// constructor.
				return this.license;
            }
        } //IUltraLicensedComponent.License

        #endregion IUltraLicensedComponent Interface
     }//UltraFormattedLinkLabel class

}//Infragistics.Win.FormattedLinkLabel
