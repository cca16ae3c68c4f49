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
using Infragistics.Win.UltraWinScrollBar;
using Infragistics.Win.UltraWinSpellChecker;

namespace Infragistics.Win.FormattedLinkLabel
{
    /// <summary>
    ///    Use this class to display and manage UI markup formatted text as a link. 
    /// </summary>
	[ LicenseProviderAttribute(typeof(Infragistics.Shared.UltraLicenseProvider)) ]
    [LocalizedDescription("LD_UltraFormattedTextEditor")]
    [Infragistics.Shared.UltraLicense("UltraFormattedTextEditor")]
	[ToolboxBitmapAttribute( typeof( Infragistics.Win.Misc.ControlBase ), "ToolboxBitmaps.CLR1.UltraFormattedTextEditor.bmp" ) ]
	[DesignerAttribute("Infragistics.Win.FormattedLinkLabel.Design.UltraFormattedTextEditorDesigner, Infragistics.Win.v6.3.Design, Version=6.3.20063.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb" )]
	public class UltraFormattedTextEditor : UltraFormattedTextEditorBase, IUltraLicensedComponent
	{
        #region Constructor
        /// <summary>
        /// Initializes a new <see cref="UltraFormattedTextEditor"/>
        /// </summary>		
        public UltraFormattedTextEditor() : base ()
		{
            // As in the label, only FileNotFoundException is swallowed, leaving license null.
            try
            {
                this.license =
                     LicenseManager.Validate(typeof(Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor), this)
                     as Infragistics.Shared.UltraLicense;
            }
            catch (System.IO.FileNotFoundException)
            { }
        }
  
        #endregion //Constructor
    
        #region ExitEditMode
        /// <summary>
        /// Does nothing when there is no editor. Exits edit mode with the arguments false and true.
        /// </summary>
        internal void ExitEditMode()
		{
            if( this.Editor != null )
                this.Editor.ExitEditMode( false, true );
		}
		#endregion // ExitEditMode

		#region CreateComponentRole

		/// <summary>
		/// Called to create the ComponentRole object associated with this component.
		/// </summary>
		protected override ComponentRole CreateComponentRole()
		{
			// Registers this control under the UltraFormattedTextEditor component type, which
			// keeps its styling separate from the link label.
			return new MiscControlRole(this, StyleUtils.ComponentType.UltraFormattedTextEditor);
		}

		#endregion // CreateComponentRole

		#region CreateEditorOwner

		/// <summary>
		/// Called to create a new FormattedTextEditorOwnerInfo.
		/// </summary>
        protected override EmbeddableEditorOwnerBase CreateEditorOwner()
        {
            return new FormattedTextEditorOwnerInfo( this );
        }
        #endregion // CreateEditorOwner

        #region CreateControlUIElement

        internal override FormattedTextEditorControlUIElementBase CreateControlUIElement()
		{
			return new FormattedTextEditorControlUIElement( this );
		}

		#endregion // CreateControlUIElement
        
        #region OnEnter/OnLeave

		/// <summary>
		/// Edit mode is entered before the base raises Enter, so Enter handlers already see the
		/// editor in edit mode.
		/// </summary>
		protected override void OnEnter(EventArgs e)
		{
            this.EnsureInEditMode();
			base.OnEnter(e);
		}

		/// <summary>
		/// When AlwaysInEditMode is true, the control stays in edit mode even after it loses focus.
		/// </summary>
		protected override void OnLeave(EventArgs e)
		{
			if ( !this.AlwaysInEditMode )
			    this.ExitEditMode();
			base.OnLeave(e);
		}

		#endregion // OnEnter/OnLeave

        #region OnCreateControl

        /// <summary>
        /// Edit mode is entered only after base creation has finished, because it needs the
        /// UIElement's EditorElement.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            if ( this.AlwaysInEditMode )
                this.EnsureInEditMode();
        }

        #endregion // OnCreateControl

        #region FireControlSpecificEvent
        /// <summary>
        /// Handles EditStateChanged here, because the event is declared on this class; every other
        /// id goes to the base.
        /// </summary>
        internal override void FireControlSpecificEvent( EventIds eventId, EventArgs e )
        {
            switch ( eventId )
            {
                case EventIds.EditStateChanged:
                
                    // The cast assumes that callers pass EditStateChangedEventArgs for this id;
                    // any other type throws InvalidCastException.
                    this.OnEditStateChanged( (EditStateChangedEventArgs)e );
                    break;

                default:
                    base.FireControlSpecificEvent(eventId, e);
                    break;
            }
        }
        #endregion //FireControlSpecificEvent

        #region DefaultScrollBarDisplayStyle

        internal override ScrollBarDisplayStyle DefaultScrollBarDisplayStyle
        {
            get
            {
                // Scroll bars are never shown by default.
                return ScrollBarDisplayStyle.Never;
            }
        }

        #endregion // DefaultScrollBarDisplayStyle


        #region UIElement

        /// <summary>
        /// Returns the control's main UIElement.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FormattedTextEditorControlUIElement UIElement
        {
            get
            {
                // The cast succeeds because CreateControlUIElement always creates a
                // FormattedTextEditorControlUIElement.
                return (FormattedTextEditorControlUIElement)base.ControlUIElement;
            }
        }
        #endregion //UIElement
    
        #region EditInfo

        /// <summary>
        /// Returns information about the current state of the editor. (Read only)
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FormattedTextEditInfo EditInfo
        {
            get
            {
                // Enters edit mode first, so EditInfo reflects an active edit session when
                // AlwaysInEditMode is set.
                if (this.AlwaysInEditMode)
                    this.EnsureInEditMode();

                return this.Editor.EditInfo;
            }

        }
        #endregion //EditInfo

		#region ReadOnly

		/// <summary>
		/// Returns or sets whether the text is Read-Only.
		/// </summary>
		[ LocalizedCategory( "LC_Behavior" )]
		[ LocalizedDescription("LD_UltraFormattedTextEditor_P_ReadOnly") ]
		[ DefaultValue(false) ]
		public bool ReadOnly
		{
			get{ return this.readOnly; }

			set
			{
				// Setting the same value again does nothing; it neither dirties the element nor
				// raises a notification.
				if ( this.readOnly != value)
				{
					this.readOnly = value;
					this.DirtyElement();

					this.NotifyPropChange( PropertyIds.ReadOnly );
				}
			}
		}
		#endregion // ReadOnly

  		#region DisplayStyle 

        /// <summary>
        /// Determines the display appearance of the editor control.
        /// </summary>
        [ LocalizedCategory("LC_Appearance") ]
        [ LocalizedDescription("LD_UltraFormattedTextEditor_P_DisplayStyle")]
        public EmbeddableElementDisplayStyle DisplayStyle
		{
			get { return this.displayStyle; }
			set
			{
				if (value != this.displayStyle)
				{
					this.displayStyle = value;

                    // The ideal size is recalculated before the element is dirtied and the cached
                    // style values are cleared, because the display style can change the size.
                    this.SetIdealSizeHelper();

					this.DirtyElement();

					// Clears the cached resolved style values, so DisplayStyleResolved picks up
					// the new setting on its next read.
					StyleUtils.DirtyCachedPropertyVals( this );

					this.NotifyPropChange( PropertyIds.DisplayStyle ); 
				}
			}
		}

		#endregion // DisplayStyle	
	
		#region ContextMenuItems

		/// <summary>
		/// Returns or sets which items are automatically displayed by the Formatted Text Editor's context menu.
		/// </summary>
		[ LocalizedCategory("LC_Behavior") ]
		[ LocalizedDescription("LD_UltraFormattedTextEditor_P_ContextMenuItems") ]
		[ Editor(typeof(Infragistics.Win.Design.DefaultableFlagsEnumerationUITypeEditor), typeof(UITypeEditor)) ]
		public FormattedTextMenuItems ContextMenuItems 
		{
			// Reads straight from Editor, so this assumes Editor is not null.
			get { return this.Editor.ContextMenuItems; }

			set
			{
				if ( this.ContextMenuItems != value )
				{
					this.Editor.ContextMenuItems = value;

					// An existing external editor is kept in step with the internal one, so both
					// show the same menu items.
					if (this.HasExternalEditor)
						this.ExternalLinkEditor.ContextMenuItems = value;						

					this.NotifyPropChange( PropertyIds.ContextMenuItems );
				}
			}
		}
		#endregion // ContextMenuItems
				
		#region IsInEditMode

		/// <summary>
		/// Indicates whether the editor is currently in edit mode.
        /// </summary>
		[ Browsable( false ) ]
		public bool IsInEditMode
		{
			// Without an internal editor this is false, and InternalEditor is not touched.
			get { return this.HasInternalEditor && this.InternalEditor.IsInEditMode; }
		}
		#endregion // IsInEditMode

        #region AlwaysInEditMode

        /// <summary>
        /// Defaults to true. Turning it on enters edit mode immediately; turning it off does not
        /// leave edit mode.
        /// </summary>
        internal bool AlwaysInEditMode
        {
            get 
            { 
                    return this.alwaysInEditMode; 
            }

            set
            {
                if (this.alwaysInEditMode != value)
                {
                    this.alwaysInEditMode = value;

                    if (this.AlwaysInEditMode)
                        this.EnsureInEditMode();

                    this.NotifyPropChange( PropertyIds.AlwaysInEditMode );
                }
            } 
        }

        #endregion // AlwaysInEditMode

        #region DisplayStyleResolved

        /// <summary>
        /// The resolved value is cached until the cache is cleared; the DisplayStyle setter clears
        /// it. When the value has to be resolved, the explicit setting and the role's view style
        /// are merged, with Standard as the default.
        /// </summary>
        internal EmbeddableElementDisplayStyle DisplayStyleResolved
        {
            get
            {
                object val;

                if (StyleUtils.GetCachedPropertyVal(this, StyleUtils.CachedProperty.DisplayStyle, out val) == false)
                {
                    val = StyleUtils.CachePropertyValue(
                        this,
                        StyleUtils.CachedProperty.DisplayStyle,
                        StyleUtilities.ViewStyleToEditorDisplayStyle(this.ComponentRole),
                        this.DisplayStyle,
                        EmbeddableElementDisplayStyle.Standard,
                        EmbeddableElementDisplayStyle.Standard);
                }

                return (EmbeddableElementDisplayStyle)val;
            }
        }
        #endregion // DisplayStyleResolved

        #region BorderStyleResolved

        /// <summary>
        /// With themes active, the appearance is resolved for ThemedElementAlpha only. Any value
        /// other than Transparent means the theme draws the border, so no border is returned.
        /// </summary>
        internal override UIElementBorderStyle BorderStyleResolved
		{
			get 
			{
                // Implement with a UIElement style in themes mode - always paint no borders
                if (this.ThemesBeingUsed)
				{
                    // we need to resolve the border style first since it may be resolved through themes
                    AppearancePropFlags flags = AppearancePropFlags.ThemedElementAlpha;
                    AppearanceData appData = new AppearanceData();
                    StyleUtils.ResolveAppearance(this,
						this.HasAppearance ? this.Appearance : null, 
                        StyleUtils.Role.UltraFormattedTextEditor, RoleState.Normal,
                        ref appData, ref flags );

                    // if the border is to be excluded, return no border
                    if (appData.ThemedElementAlpha != Alpha.Transparent)
                        return UIElementBorderStyle.None;
                }

                return base.BorderStyleResolved;
			}
        }
        #endregion // BorderStyleResolved

        #region ThemesBeingUsed

        // SSP 4/27/05 - Optimizations
        //
        // do not make this public. there was a customer that set the
        // styleset to current which turns on theme painting for styles. We want to
        // leave this method alone.
        //
        internal bool ThemesBeingUsed
        {
            // All four conditions must hold. Checking ThemesSupported keeps draw-filter painting
            // apart from actual theme painting.
            get
            {
                // JJD 12/10/02
                // For now onlye handle winXP themes
                //
                // AS - 1/26/06 AppStyling
                // Since we want to tell the difference between draw filter and
                // themes we should also check if the theme is supported.
                return this.UseOsThemesResolved && XPThemes.ThemesSupported && XPThemes.IsThemeActive && XPThemes.AppControlsThemeThemed;
            }
        }
        #endregion // ThemesBeingUsed

        #region HideSelection

        /// <summary>
		/// Returns or sets the HideSelection setting of the Formatted LinkLabel.
        /// </summary>
        /// <remarks>
		/// If HideSelection is set to true (true by default), the selection
		/// formatting (foreground and background colors) are not applied when
		/// the Formatted LinkLabel is not focused.
		/// </remarks>
        [ LocalizedCategory( "LC_Behavior" ) ]
        [ LocalizedDescription("LD_FormattedLinkEditor_P_HideSelection") ]
        public bool HideSelection
        {
            get 
            { 
                // Reads straight from Editor, so this assumes Editor is not null.
                return this.Editor.HideSelection; 
            }

            set
            {
                if (this.HideSelection != value)
                {
                    // set the value on the editor
                    this.Editor.HideSelection = value;

                    if (this.HasExternalEditor)
                        this.ExternalLinkEditor.HideSelection = value;						

                    this.NotifyPropChange( PropertyIds.HideSelection );
                }
            } 
        }

        //  BF 10/26/04  UltraDesigner ShouldSerializeX Methods

        /// <summary>
		/// Returns true if there is a non default value to be serialized for HideSelection.
        /// </summary>
        protected bool ShouldSerializeHideSelection()
        {
            return DEFAULT_HIDE_SELECTION != this.HideSelection;
        }

        /// <summary>
        /// Resets HideSelection to its default value.
        /// </summary>
        public void ResetHideSelection()
        {
            this.HideSelection = DEFAULT_HIDE_SELECTION;
        }
        #endregion // HideSelection
        
        #region KeyActionMappings

        /// <summary>
        /// A collection of <see cref="KeyActionMapping"/> objects that are used to map actions
        /// ked actions to keystrokes.
        /// </summary>
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
        [ Browsable( false )]
        public KeyActionMappings KeyActionMappings
        {
            // The mappings belong to the editor, so changes made to this collection apply to it
            // directly.
            get{ return this.Editor.KeyActionMappings; }
        }

        #endregion // KeyActionMappings
       
        #region CurrentState

		/// <summary>
		/// Returns the edit state of the Formatted LinkLabel.
        /// </summary>

		[ Browsable( false ) ]
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public FormattedLinkEditorState CurrentState
		{
            get{ return this.Editor.CurrentState; }
		}
		#endregion // CurrentState

        #region OnEditStateChanged

        /// <summary>
        /// The event that is fired after the value of the CurrentState property has changed.
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnEditStateChanged( EditStateChangedEventArgs e )
        {          
            // The handler is raised without first copying the delegate to a local.
            if (this.EditStateChanged != null)
                this.EditStateChanged( this, e );
        }

        #endregion // OnEditStateChanged
       
        #region EditStateChanged        
    
        /// <summary>
        /// The event that is fired after the value of the CurrentState property has changed.
        /// </summary>
        [LocalizedDescription("LD_FormattedLinkEditor_E_EditStateChanged")]
        public event EditStateChangedEventHandler EditStateChanged;  
        #endregion EditStateChanged
     
        #region EnsureInEditMode

     /// <summary>
     /// Does nothing while the control is disposing, disposed or in design mode, so editing never
     /// starts in the designer. It also does nothing when an internal editor exists and is already
     /// editing.
     /// </summary>
     private void EnsureInEditMode()
     {
       
      if ( !this.HasInternalEditor || !this.Editor.IsInEditMode )        
      {
       if (!( this.Disposing || this.IsDisposed || this.DesignMode ) )       
       {
          // Needs the UIElement to be available; OnCreateControl calls this only after base
          // creation has run.
          this.Editor.EnterEditMode( this.UIElement.EditorElement );        
       }
      }

     }
        #endregion // EnsureInEditMode
        
        #region ResetDisplayStyle 
        /// <summary>
        /// <p class="body">
        /// Determines whether to persist the value of the <b>DisplayStyle</b> property. Called at design time by the 
        /// property browser to determine whether the <see cref="DisplayStyle" /> property should be persisted.</p>
        /// </summary>
        ///<returns>Returns true if the property value should be persisted into code.</returns>	
        ///<seealso cref="DisplayStyle" />
        protected bool ShouldSerializeDisplayStyle()
		{
			// Reads the field rather than the property, so only an explicitly set value other than
			// Standard is persisted.
			return EmbeddableElementDisplayStyle.Standard != this.displayStyle;
		}

		/// <summary>
		/// <p class="body">
		/// Resets the <b>DisplayStyle</b> property to its default value of <b>Standard</b>. This method resets 
		/// the property when called. This method is called at design time by the 
		/// property browser and by the code. No code is required when you use this method.</p>
		/// </summary>
        ///<seealso cref="DisplayStyle" />
        public void ResetDisplayStyle()
		{
			this.DisplayStyle = EmbeddableElementDisplayStyle.Standard;
		}
		#endregion // ResetDisplayStyle 

		#region ResetContextMenuItems

        /// <summary>
        /// <p class="body">
        /// Determines whether persist the value of the <b>ContextMenuItems</b> property. Called at design time by the 
        /// property browser to determine whether the <see cref="ContextMenuItems" /> property should be persisted.</p>
        /// </summary>
        ///<returns>Returns true if the property value should be persisted into code.</returns>	
        ///<seealso cref="ContextMenuItems" />
		protected bool ShouldSerializeContextMenuItems()
		{
			// Serialization is compared against AllDefault, which must stay the same value that
			// ResetContextMenuItems applies.
			return FormattedTextMenuItems.AllDefault != this.ContextMenuItems;
		}

		/// <summary>
		/// <p class="body">
		/// Resets the <b>ContextMenuItems</b> property to its default value of <b>AllDefault</b>. This method resets 
		/// the property when called. This method is called at design time by the 
		/// property browser and by the code. No code is required when you use this method.</p>
		/// </summary>
        ///<seealso cref="ContextMenuItems" />
		public void ResetContextMenuItems()
		{
			this.ContextMenuItems = FormattedTextMenuItems.AllDefault;
		}
		#endregion // ResetContextMenuItems

        #region SpellChecker

        /// <summary>
        /// Gets or sets the component used to perform spell checking.
        /// </summary>
        /// <seealso cref="UltraSpellChecker" />
        /// <seealso cref="UltraSpellChecker.Check" />
        [LocalizedDescription("LD_UltraFormattedTextEditor_P_SpellChecker")]
        [LocalizedCategory("LC_Behavior")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [DefaultValue((string)null)]
        public IUltraSpellChecker SpellChecker
        {
            get { return this.spellChecker; }
            set
            {
                // Assigning the same checker again does nothing, so the checker is not notified
                // twice.
                if (value != this.spellChecker)
                {
                    this.spellChecker = value;

                    // Notify the spell checker if the editor is already editing
                    //
                    if (this.spellChecker != null && 
                        this.Editor != null &&
                        this.Editor.IsInEditMode)
                        this.spellChecker.OnEnterEditMode(this.Editor);

                    this.NotifyPropChange(PropertyIds.SpellChecker);
                }
            }
        }

        #endregion //SpellChecker

        #region Private Variables
		
        private bool readOnly = false;

		private EmbeddableElementDisplayStyle displayStyle= EmbeddableElementDisplayStyle.Standard;

        /// <summary>
        /// Editors start in always-edit mode, so OnCreateControl enters edit mode as soon as the
        /// control is created.
        /// </summary>
        private const bool DEFAULT_ALWAYS_IN_EDIT_MODE = true;
        private bool alwaysInEditMode = DEFAULT_ALWAYS_IN_EDIT_MODE;

        private const bool DEFAULT_HIDE_SELECTION = true;

        private IUltraSpellChecker spellChecker = null;

        private Infragistics.Shared.UltraLicense license = null;

        #endregion // Private Variables

        #region IUltraLicensedComponent Interface

        Infragistics.Shared.UltraLicense IUltraLicensedComponent.License
        {
            get
            {
				return this.license;
            }
        } //IUltraLicensedComponent.License

        #endregion IUltraLicensedComponent Interface
    
        #region About

        /// <summary>
        /// Gets the license information which will be displayed in the
        /// control's design mode property grid (using an editor
        /// for the property).
        /// </summary>
        [ EditorAttribute(typeof(Infragistics.Shared.AboutDialogEditor), typeof(UITypeEditor))]
        [DesignOnly(true)]
        [LocalizedDescription("LD_UltraFormattedTextEditor_P_About")]
        [LocalizedCategory("LC_Design")]
        [ EditorBrowsable( EditorBrowsableState.Never ) ]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ParenthesizePropertyName(true)]
        public object About
        {
            get
            {
                return null;
            }
        } //About

        #endregion About
    }//UltraFormattedTextEditor class

}//Infragistics.Win.FormattedLinkLabel
