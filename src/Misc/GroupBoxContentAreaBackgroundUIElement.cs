using System.Drawing;
using System.Drawing.Drawing2D;
using Infragistics.Win;

namespace Infragistics.Win.Misc
{
	//	BF GroupBoxRedesign 5/14/04
	//	This is the background UIElement for the GroupBoxContentAreaUIElement.

	/// <summary>
	/// The UIElement class used to paint the background for the GroupBoxContentAreaUIElement.
	/// </summary>
	public class GroupBoxContentAreaBackgroundUIElement : UIElement
	{
		/// <summary>
		/// Creates a new instance of an GroupBoxContentAreaBackgroundUIElement within the GroupBoxContentAreaUIElement.
		/// </summary>
		/// <param name="parent">The parent GroupBoxContentAreaUIElement.</param>
		public GroupBoxContentAreaBackgroundUIElement(GroupBoxContentAreaUIElement parent) : base(parent) { }

		#region Properties

		#region Region

        //	BF 6.30.04	NAS2004 Vol 1
        /// <summary>
        /// Returns a custom region which is used to ensure that the rounded corners are wholly painted
        /// in the parents background color.
        /// </summary>
        public override Region Region
		{
			get
			{
				//	BF 8.16.04	NAS2004 Vol 1
				//	Ensure that child controls don't lose their background BackColors.
				//	This is done by excluding the background area from the clip region
				//	instead of simply clipping by the background region.
				if ( this.GroupBox == null || this.GroupBox.BorderStyleResolved != GroupBoxBorderStyle.Rounded  )
				{
					// Corners are cut out only for the Rounded border style; every other style
					// uses the plain rectangle.
					return base.Region;
				}

				// Each corner adds a small triangle, which is then excluded from the region, so
				// the parent's background shows through the rounded corners. Child controls still
				// keep their own back colors, because the corners are excluded rather than clipped
				// to.
				using ( GraphicsPath gp = new GraphicsPath() )
				{
					
					// Example: with Rect.X = 0 and Y = 0, the top-left triangle is (2,0), (0,0),
					// (0,2). The right and bottom triangles use cornerSize + 1 = 3 because Right
					// and Bottom lie one pixel past the last pixel.
					int cornerSize = 2;
					Point topLeft = new Point( this.Rect.X + cornerSize, this.Rect.Y );
					gp.AddPolygon( 
						new Point[]
						{ 
						  topLeft
						,	new Point(topLeft.X - cornerSize, topLeft.Y)
						,	new Point(topLeft.X - cornerSize, topLeft.Y + cornerSize)
						} 
						);

					Point topRight = new Point( this.Rect.Right - (cornerSize + 1), this.Rect.Y );
					gp.AddPolygon( 
						new Point[]
						{ 
							topRight
							,	new Point(topRight.X + (cornerSize + 1), topRight.Y)
							,	new Point(topRight.X + (cornerSize + 1), topRight.Y + cornerSize)
						} 
						);

					Point bottomLeft = new Point( this.Rect.X + cornerSize + 1, this.Rect.Bottom);
					gp.AddPolygon( 
						new Point[]
						{ 
							bottomLeft
							,	new Point(bottomLeft.X - (cornerSize + 1), bottomLeft.Y)
							,	new Point(bottomLeft.X - (cornerSize + 1), bottomLeft.Y - (cornerSize + 1))
						} 
						);

					Point bottomRight = new Point( this.Rect.Right - (cornerSize + 1), this.Rect.Bottom);
					gp.AddPolygon( 
						new Point[]
						{ 
							bottomRight
							,	new Point(bottomRight.X + (cornerSize + 1), bottomRight.Y)
							,	new Point(bottomRight.X + (cornerSize + 1), bottomRight.Y - (cornerSize + 1))
						} 
						);

					// Modifies the Region returned by base.Region and returns it; the GraphicsPath
					// is disposed as the using block exits.
					Region region = base.Region;
					region.Exclude(gp);

					return region;
				}
			}
		}
		#endregion Region
	
		#endregion Properties

		#region Methods

		#region InitAppearance
		// BF GroupBoxRedesign 5/14/04
		// Pass through the default appearance.

		/// <summary>
		/// Resolves the appearance for the background UIElement.
		/// </summary>
		/// <param name="appearance">The appearance data.</param>
		/// <param name="requestedProps">The requested properties for resolution.</param>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			// The background takes its appearance from the group box's content-area appearance, so
			// it assumes GroupBox is not null.
			this.GroupBox.ResolveContentAreaAppearance( ref appearance, ref requestedProps );
		}
		#endregion InitAppearance

		#endregion Methods
	
		#region Protected Members

		#region Clipping

		/// <summary>
		/// Returns true indicating that the UIElement does clip the children which might intersect with its rectangle.
		/// </summary>
		protected override bool ClipSelf { get { return true; } }

		#endregion Clipping

		#endregion Protected Members

		#region Private Properties

		#region ContentArea

        internal GroupBoxContentAreaUIElement ContentArea
		{
			get 
			{ 
				return this.Parent as GroupBoxContentAreaUIElement;
			}
		}
		#endregion ContentArea

		#region GroupBox

		/// <summary>
		/// Returns the owning GroupBox.
		/// </summary>
        internal UltraGroupBox GroupBox
		{
			// Throws NullReferenceException if Parent is not a GroupBoxContentAreaUIElement. The
			// constructor only accepts that type, so the parent always satisfies this.
			get { return this.ContentArea.GroupBox; }
		}
		#endregion GroupBox

		#endregion Private Properties
	}
}
