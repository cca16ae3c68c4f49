using Infragistics.Win;

namespace Infragistics.Win.Misc
{
	/// <summary>
	/// The base class of the Misc controls; the toolbox bitmaps are embedded beside it.
	/// </summary>
	public abstract class ControlBase : UltraControlBase
	{
	}
}
