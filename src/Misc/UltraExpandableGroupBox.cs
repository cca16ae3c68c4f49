using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
	/// <summary>
	/// A group box whose content is held in one <see cref="UltraExpandableGroupBoxPanel"/>.
	/// </summary>
	public class UltraExpandableGroupBox : UltraGroupBox
	{
		private readonly UltraExpandableGroupBoxPanel panel;

		/// <summary>
		/// Initializes a new <see cref="UltraExpandableGroupBox"/> with its panel.
		/// </summary>
		public UltraExpandableGroupBox()
		{
			this.panel = new UltraExpandableGroupBoxPanel();
			this.Controls.Add(this.panel);
		}

		/// <summary>
		/// The panel that holds the group box's controls.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public UltraExpandableGroupBoxPanel Panel
		{
			get { return this.panel; }
		}

		protected override Control.ControlCollection CreateControlsInstance()
		{
			return new ExpandableGroupBoxControlCollection(this);
		}

		/// <summary>
		/// Lays the panel over the content area.
		/// </summary>
		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			this.panel.Bounds = this.ControlUIElement.RectInsideBorders;
		}
	}

	/// <summary>
	/// The panel of an <see cref="UltraExpandableGroupBox"/>; the content area shows through it.
	/// </summary>
	public class UltraExpandableGroupBoxPanel : Panel
	{
		public UltraExpandableGroupBoxPanel()
		{
			this.BackColor = System.Drawing.Color.Transparent;
		}
	}
}
