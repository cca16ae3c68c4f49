using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Shared;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinScrollBar;

namespace Infragistics.Win.FormattedLinkLabel
{
	/// <summary>
	/// The base class of the controls that show UI markup through a <see cref="FormattedLinkEditor"/>.
	/// The markup is the control's Text.
	/// </summary>
	public abstract class UltraFormattedTextEditorBase : EditorButtonControlBase
	{
		#region Private Variables

		private FormattedLinkEditor internalEditor = null;
		private FormattedLinkEditor externalLinkEditor = null;
		private EmbeddableEditorOwnerBase editorOwnerInfo = null;
		private FormattedTextEditorControlUIElementBase controlUIElement = null;
		private object cachedParsedValue = null;
		private Appearance appearance = null;
		private ScrollBarLook scrollBarLook = null;
		private Size padding = Size.Empty;
		private bool wrapText = true;
		private ImageList imageList = null;
		private Color imageTransparentColor = Color.Empty;
		private UIElementBorderStyle borderStyle = UIElementBorderStyle.Default;

		#endregion // Private Variables

		#region Constructor

		/// <summary>
		/// Initializes a new <see cref="UltraFormattedTextEditorBase"/>; the control paints itself
		/// through its <see cref="ControlUIElement"/>.
		/// </summary>
		public UltraFormattedTextEditorBase()
		{
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
				ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
		}

		#endregion // Constructor

		#region PropertyChanged

		/// <summary>
		/// Raised once each time a property changes; the event's name is the property's.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		#endregion // PropertyChanged

		#region Editor

		/// <summary>
		/// The editor that shows and edits the control's markup: the internal editor.
		/// </summary>
		internal FormattedLinkEditor Editor
		{
			get { return this.InternalEditor; }
		}

		internal bool HasInternalEditor
		{
			get { return this.internalEditor != null; }
		}

		/// <summary>
		/// Created once, for the <see cref="EditorOwnerInfo"/>; its edit state changes are raised
		/// through <see cref="FireControlSpecificEvent"/>.
		/// </summary>
		internal FormattedLinkEditor InternalEditor
		{
			get
			{
				if (this.internalEditor == null)
				{
					this.internalEditor = new FormattedLinkEditor(this.EditorOwnerInfo);
					this.internalEditor.EditStateChanged += new EditStateChangedEventHandler(this.OnEditorEditStateChanged);
				}

				return this.internalEditor;
			}
		}

		internal bool HasExternalEditor
		{
			get { return this.externalLinkEditor != null; }
		}

		/// <summary>
		/// An editor that other controls can embed to show markup as this control does. It is
		/// created once, with this control's menu items and selection setting, and kept in step
		/// with them.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public FormattedLinkEditor ExternalLinkEditor
		{
			get
			{
				if (this.externalLinkEditor == null)
				{
					this.externalLinkEditor = new FormattedLinkEditor(this.EditorOwnerInfo);
					this.externalLinkEditor.ContextMenuItems = this.Editor.ContextMenuItems;
					this.externalLinkEditor.HideSelection = this.Editor.HideSelection;
				}

				return this.externalLinkEditor;
			}
		}

		/// <summary>
		/// Created once by <see cref="CreateEditorOwner"/>.
		/// </summary>
		internal EmbeddableEditorOwnerBase EditorOwnerInfo
		{
			get
			{
				if (this.editorOwnerInfo == null)
					this.editorOwnerInfo = this.CreateEditorOwner();

				return this.editorOwnerInfo;
			}
		}

		/// <summary>
		/// Called to create the owner that answers the editor's questions about this control.
		/// </summary>
		protected abstract EmbeddableEditorOwnerBase CreateEditorOwner();

		private void OnEditorEditStateChanged(object sender, EditStateChangedEventArgs e)
		{
			this.FireControlSpecificEvent(EventIds.EditStateChanged, e);
		}

		#endregion // Editor

		#region ControlUIElement

		/// <summary>
		/// The element the control paints through; created once by <see cref="CreateControlUIElement"/>.
		/// </summary>
		internal FormattedTextEditorControlUIElementBase ControlUIElement
		{
			get
			{
				if (this.controlUIElement == null)
					this.controlUIElement = this.CreateControlUIElement();

				return this.controlUIElement;
			}
		}

		internal abstract FormattedTextEditorControlUIElementBase CreateControlUIElement();

		#endregion // ControlUIElement

		#region Appearance

		internal bool HasAppearance
		{
			get { return this.appearance != null; }
		}

		/// <summary>
		/// The control's own colours; they win over the role's and the defaults.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraFormattedTextEditorBase_P_Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Appearance Appearance
		{
			get
			{
				if (this.appearance == null)
					this.appearance = new Appearance();

				return this.appearance;
			}
		}

		/// <summary>
		/// Resolves the control's Appearance, then its role, then <see cref="ResolveDefaultColors"/>.
		/// </summary>
		internal void ResolveAppearance(ref AppearanceData appData, ref AppearancePropFlags requestedProps)
		{
			StyleUtils.ResolveAppearance(this.appearance, StyleUtils.GetMainRole(this), RoleState.Normal, ref appData, ref requestedProps);
			this.ResolveDefaultColors(ref appData, ref requestedProps);
		}

		/// <summary>
		/// Fills the editor's defaults from the system colours for each property still requested.
		/// </summary>
		internal virtual void ResolveDefaultColors(ref AppearanceData appData, ref AppearancePropFlags requestedProps)
		{
			if (0 != (requestedProps & AppearancePropFlags.BackColor))
				appData.BackColor = SystemColors.Window;

			if (0 != (requestedProps & AppearancePropFlags.ForeColor))
				appData.ForeColor = SystemColors.WindowText;

			if (0 != (requestedProps & AppearancePropFlags.BackColorDisabled))
				appData.BackColorDisabled = SystemColors.Control;

			if (0 != (requestedProps & AppearancePropFlags.BorderColor))
				appData.BorderColor = SystemColors.WindowFrame;

			if (0 != (requestedProps & AppearancePropFlags.BorderColor3DBase))
				appData.BorderColor3DBase = SystemColors.Control;

			requestedProps &= ~(AppearancePropFlags.BackColor | AppearancePropFlags.ForeColor | AppearancePropFlags.BackColorDisabled |
				AppearancePropFlags.BorderColor | AppearancePropFlags.BorderColor3DBase);
		}

		/// <summary>
		/// The control has no custom areas of its own, so nothing is resolved for them.
		/// </summary>
		internal bool ResolveCustomAreaAppearance(ref AppearanceData appData, ref AppearancePropFlags requestedProps, string customArea)
		{
			return false;
		}

		#endregion // Appearance

		#region Padding

		/// <summary>
		/// The space between the borders and the text, on each side.
		/// </summary>
		[LocalizedCategory("LC_Layout")]
		[LocalizedDescription("LD_UltraFormattedTextEditorBase_P_Padding")]
		public new Size Padding
		{
			get { return this.padding; }
			set
			{
				if (this.padding != value)
				{
					this.padding = value;
					this.SetIdealSizeHelper();
					this.DirtyElement();
					this.NotifyPropChange(PropertyIds.Padding);
				}
			}
		}

		#endregion // Padding

		#region WrapText

		/// <summary>
		/// Whether the text wraps at the control's right edge.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_UltraFormattedTextEditorBase_P_WrapText")]
		[DefaultValue(true)]
		public bool WrapText
		{
			get { return this.wrapText; }
			set
			{
				if (this.wrapText != value)
				{
					this.wrapText = value;
					this.DirtyElement();
					this.NotifyPropChange(PropertyIds.WrapText);
				}
			}
		}

		#endregion // WrapText

		#region ImageList

		/// <summary>
		/// The images the markup refers to.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_UltraFormattedTextEditorBase_P_ImageList")]
		[DefaultValue(null)]
		public ImageList ImageList
		{
			get { return this.imageList; }
			set
			{
				if (this.imageList != value)
				{
					this.imageList = value;
					this.DirtyElement();
					this.NotifyPropChange(PropertyIds.ImageList);
				}
			}
		}

		/// <summary>
		/// The colour drawn transparent in images; Color.Empty for none.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraFormattedTextEditorBase_P_ImageTransparentColor")]
		public Color ImageTransparentColor
		{
			get { return this.imageTransparentColor; }
			set
			{
				if (this.imageTransparentColor != value)
				{
					this.imageTransparentColor = value;
					this.DirtyElement();
					this.NotifyPropChange(PropertyIds.ImageTransparentColor);
				}
			}
		}

		internal Color ImageTransparentColorResolved
		{
			get { return this.imageTransparentColor.IsEmpty ? Color.Transparent : this.imageTransparentColor; }
		}

		#endregion // ImageList

		#region BorderStyle

		/// <summary>
		/// The border drawn around the text.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraFormattedTextEditorBase_P_BorderStyle")]
		[DefaultValue(UIElementBorderStyle.Default)]
		public UIElementBorderStyle BorderStyle
		{
			get { return this.borderStyle; }
			set
			{
				if (this.borderStyle != value)
				{
					this.borderStyle = value;
					this.SetIdealSizeHelper();
					this.DirtyElement();
					this.NotifyPropChange(PropertyIds.BorderStyle);
				}
			}
		}

		/// <summary>
		/// Default resolves to no border.
		/// </summary>
		internal virtual UIElementBorderStyle BorderStyleResolved
		{
			get { return this.borderStyle == UIElementBorderStyle.Default ? UIElementBorderStyle.None : this.borderStyle; }
		}

		#endregion // BorderStyle

		#region ScrollBarLook

		internal bool HasScrollbarLook
		{
			get { return this.scrollBarLook != null; }
		}

		/// <summary>
		/// How the editor's scroll bars look.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraFormattedTextEditorBase_P_ScrollBarLook")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ScrollBarLook ScrollBarLook
		{
			get
			{
				if (this.scrollBarLook == null)
					this.scrollBarLook = new ScrollBarLook();

				return this.scrollBarLook;
			}
		}

		internal virtual ScrollBarDisplayStyle DefaultScrollBarDisplayStyle
		{
			get { return ScrollBarDisplayStyle.Automatic; }
		}

		#endregion // ScrollBarLook

		#region GetCachedParsedValue

		/// <summary>
		/// The editor's parse of the Text, kept until the Text changes.
		/// </summary>
		internal object GetCachedParsedValue()
		{
			if (this.cachedParsedValue == null)
				this.cachedParsedValue = this.Editor.Parse(this.Text);

			return this.cachedParsedValue;
		}

		/// <summary>
		/// Drops the parsed value, fits the control to the new text and redraws it.
		/// </summary>
		protected override void OnTextChanged(EventArgs e)
		{
			this.cachedParsedValue = null;
			this.SetIdealSizeHelper();
			this.DirtyElement();
			base.OnTextChanged(e);
		}

		#endregion // GetCachedParsedValue

		#region PerformAction

		/// <summary>
		/// Executes the editor's method for the action code.
		/// </summary>
		/// <returns>True when the editor carried out the action.</returns>
		public virtual bool PerformAction(FormattedLinkEditorAction actionCode, bool shift, bool control)
		{
			return this.Editor.PerformAction(actionCode, shift, control);
		}

		#endregion // PerformAction

		#region DirtyElement

		/// <summary>
		/// Makes the elements be positioned again and redraws the control.
		/// </summary>
		internal void DirtyElement()
		{
			this.ControlUIElement.DirtyChildElements();
			this.Invalidate();
		}

		#endregion // DirtyElement

		#region SetIdealSizeHelper

		/// <summary>
		/// With AutoSize on, sizes the control to its text, padding and borders.
		/// </summary>
		internal void SetIdealSizeHelper()
		{
			if (!this.AutoSize)
				return;

			Size textSize = TextRenderer.MeasureText(Convert.ToString(this.GetCachedParsedValue()), this.Font);
			int borders = this.BorderStyleResolved == UIElementBorderStyle.None ? 0 : 2;
			this.Size = new Size(textSize.Width + 2 * this.padding.Width + borders, textSize.Height + 2 * this.padding.Height + borders);
		}

		protected override void OnAutoSizeChanged(EventArgs e)
		{
			this.SetIdealSizeHelper();
			base.OnAutoSizeChanged(e);
		}

		#endregion // SetIdealSizeHelper

		#region NotifyPropChange

		/// <summary>
		/// Raises <see cref="PropertyChanged"/> for the property.
		/// </summary>
		internal void NotifyPropChange(PropertyIds propId)
		{
			this.FireControlSpecificEvent(EventIds.PropertyChanged, new PropertyChangedEventArgs(propId.ToString()));
		}

		/// <summary>
		/// Raises the event of the id; derived controls handle the events they declare.
		/// </summary>
		internal virtual void FireControlSpecificEvent(EventIds eventId, EventArgs e)
		{
			if (eventId == EventIds.PropertyChanged && this.PropertyChanged != null)
				this.PropertyChanged(this, (PropertyChangedEventArgs)e);
		}

		#endregion // NotifyPropChange

		#region Painting, resizing and mouse

		protected override void OnPaint(PaintEventArgs e)
		{
			this.ControlUIElement.Draw(e.Graphics);
			base.OnPaint(e);
		}

		protected override void OnResize(EventArgs e)
		{
			this.ControlUIElement.Rect = this.ClientRectangle;
			base.OnResize(e);
		}

		/// <summary>
		/// Hands the press to the element under the mouse.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			UIElement element = this.ControlUIElement.ElementFromPoint(e.Location);
			if (element != null)
				element.OnMouseDown(e);

			base.OnMouseDown(e);
		}

		#endregion // Painting, resizing and mouse
	}
}
