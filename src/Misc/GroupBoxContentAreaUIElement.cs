using Infragistics.Win;

namespace Infragistics.Win.Misc
{
	/// <summary>
	/// The content area of an <see cref="UltraGroupBox"/>; it holds the element that paints its background.
	/// </summary>
	public class GroupBoxContentAreaUIElement : UIElement
	{
		private GroupBoxContentAreaBackgroundUIElement background = null;

		internal GroupBoxContentAreaUIElement(UIElement parent) : base(parent)
		{
		}

		/// <summary>
		/// Returns the owning GroupBox.
		/// </summary>
		internal UltraGroupBox GroupBox
		{
			get { return this.Control as UltraGroupBox; }
		}

		protected override void PositionChildElements()
		{
			if (this.background == null)
				this.background = new GroupBoxContentAreaBackgroundUIElement(this);

			this.background.Rect = this.Rect;
			this.ChildElements.Clear();
			this.ChildElements.Add(this.background);
		}
	}
}
