using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Shared;

namespace Infragistics.Win.Misc
{
	/// <summary>
	/// The border styles of an <see cref="UltraGroupBox"/>.
	/// </summary>
	public enum GroupBoxBorderStyle
	{
		/// <summary>Resolves to Rectangular.</summary>
		Default,
		Rectangular,
		Rounded
	}

	/// <summary>
	/// A group box that draws its content area inside its border.
	/// </summary>
	public class UltraGroupBox : ControlBase
	{
		#region Private Variables

		private GroupBoxBorderStyle borderStyle = GroupBoxBorderStyle.Default;
		private Appearance contentAreaAppearance = null;
		private GroupBoxUIElement controlUIElement = null;

		#endregion // Private Variables

		#region Constructor

		/// <summary>
		/// Initializes a new <see cref="UltraGroupBox"/>; it paints itself through its <see cref="ControlUIElement"/>.
		/// </summary>
		public UltraGroupBox()
		{
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
				ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
		}

		#endregion // Constructor

		#region Properties

		/// <summary>
		/// The style of the border; with Rounded the content area's corners are cut.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraGroupBox_P_BorderStyle")]
		[DefaultValue(GroupBoxBorderStyle.Default)]
		public GroupBoxBorderStyle BorderStyle
		{
			get { return this.borderStyle; }
			set
			{
				if (this.borderStyle != value)
				{
					this.borderStyle = value;
					this.Invalidate();
				}
			}
		}

		internal GroupBoxBorderStyle BorderStyleResolved
		{
			get { return this.borderStyle == GroupBoxBorderStyle.Default ? GroupBoxBorderStyle.Rectangular : this.borderStyle; }
		}

		/// <summary>
		/// The colours of the content area; what is not set there comes from the group box.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraGroupBox_P_ContentAreaAppearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Appearance ContentAreaAppearance
		{
			get
			{
				if (this.contentAreaAppearance == null)
					this.contentAreaAppearance = new Appearance();

				return this.contentAreaAppearance;
			}
		}

		/// <summary>
		/// The element the group box paints through, created once.
		/// </summary>
		internal GroupBoxUIElement ControlUIElement
		{
			get
			{
				if (this.controlUIElement == null)
					this.controlUIElement = new GroupBoxUIElement(this);

				return this.controlUIElement;
			}
		}

		#endregion // Properties

		#region Methods

		/// <summary>
		/// Resolves the ContentAreaAppearance, then the group box's defaults.
		/// </summary>
		internal void ResolveContentAreaAppearance(ref AppearanceData appData, ref AppearancePropFlags requestedProps)
		{
			if (this.contentAreaAppearance != null)
				this.contentAreaAppearance.MergeData(ref appData, ref requestedProps);

			this.ResolveDefaultColors(ref appData, ref requestedProps);
		}

		/// <summary>
		/// Fills the group box's BackColor and ForeColor, and a system border colour, for each one
		/// still requested.
		/// </summary>
		internal void ResolveDefaultColors(ref AppearanceData appData, ref AppearancePropFlags requestedProps)
		{
			if (0 != (requestedProps & AppearancePropFlags.BackColor))
				appData.BackColor = this.BackColor;

			if (0 != (requestedProps & AppearancePropFlags.ForeColor))
				appData.ForeColor = this.ForeColor;

			if (0 != (requestedProps & AppearancePropFlags.BorderColor))
				appData.BorderColor = SystemColors.ControlDark;

			requestedProps &= ~(AppearancePropFlags.BackColor | AppearancePropFlags.ForeColor | AppearancePropFlags.BorderColor);
		}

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

		#endregion // Methods
	}

	/// <summary>
	/// The group box's control element: its border, and the content area inside it.
	/// </summary>
	public class GroupBoxUIElement : ControlUIElementBase
	{
		private GroupBoxContentAreaUIElement contentArea = null;

		internal GroupBoxUIElement(UltraGroupBox groupBox) : base(groupBox, groupBox)
		{
		}

		public override UIElementBorderStyle BorderStyle
		{
			get { return UIElementBorderStyle.Solid; }
		}

		protected override void InitAppearance(ref AppearanceData appData, ref AppearancePropFlags flags)
		{
			((UltraGroupBox)this.Control).ResolveDefaultColors(ref appData, ref flags);
		}

		protected override void PositionChildElements()
		{
			if (this.contentArea == null)
				this.contentArea = new GroupBoxContentAreaUIElement(this);

			this.contentArea.Rect = this.RectInsideBorders;
			this.ChildElements.Clear();
			this.ChildElements.Add(this.contentArea);
		}
	}
}
