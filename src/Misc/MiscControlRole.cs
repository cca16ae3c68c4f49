using System.Windows.Forms;

using Infragistics.Win;

namespace Infragistics.Win.Misc
{
	/// <summary>
	/// The ComponentRole of the Misc controls, named after their component type.
	/// </summary>
	internal class MiscControlRole : ComponentRole
	{
		internal MiscControlRole(Control control, StyleUtils.ComponentType componentType)
			: base(control, componentType.ToString())
		{
		}
	}
}
