using System;
using System.Windows.Forms;

using Infragistics.Shared;

namespace Infragistics.Win.Misc
{
	/// <summary>
	/// Class that represents a collection of controls for the GroupBox control.
	/// </summary>
    public class ExpandableGroupBoxControlCollection : Control.ControlCollection
	{
		private UltraExpandableGroupBox owner = null;

		/// <summary>
		/// Initializes a new instance of the <see cref="ExpandableGroupBoxControlCollection"/> class with the specified control owner.
		/// </summary>
		/// <param name="owner"><see cref="UltraExpandableGroupBox"/> that contains the collection.</param>
		public ExpandableGroupBoxControlCollection( UltraExpandableGroupBox owner ) : base( owner )
		{
			this.owner = owner;
		}

		/// <summary>
		/// 	<para>Overriden function to add a child control.</para>
		/// </summary>
		/// <param name="ctrl">Control to add.</param>
		/// <remarks>
		/// <p>Use this method to add a child control to a <see cref="UltraExpandableGroupBox"/>. The control added will have its parent become the <see cref="UltraExpandableGroupBox"/>.</p>
		/// </remarks>
		public override void Add( Control ctrl )
		{
            //RobA UWG380 3/3/2004
            //GroupBox only supports one control due to the content area
            //needing its own control
            if (this.Count >= 1)
            {
                // Only one child is allowed, because the content area needs its own control (the
                // panel); any further Add throws.
                throw new ArgumentException(SR.GetString("LE_UltraExpandableGroupBox_0", "ctrl"));
            }

			// A control is added only while the collection is empty.
			base.Add( ctrl );
		}


		/// <summary>
		/// Removes a control from the control collection.
		/// </summary>
		///<exclude/>
		public override void Remove(Control ctrl)
		{
			// MRS 3/17/05 - Fix BR02802
			if (!owner.IsDisposed && !owner.Disposing && !ctrl.IsDisposed && !ctrl.Disposing)
			{
				// Removing the content panel is refused while the owner and the panel are both
				// alive. During disposal the check is skipped, so teardown can take the panel out.
				if (ctrl is UltraExpandableGroupBoxPanel)
				{
					throw new ArgumentException(SR.GetString("LE_UltraExpandableGroupBox_1", "ctrl"));
				}
			}

			base.Remove(ctrl);
		}
	}
}
