namespace Infragistics.Win.Misc
{
	/// <summary>
	/// The properties whose changes the controls notify.
	/// </summary>
	internal enum PropertyIds
	{
		Padding,
		WrapText,
		ImageList,
		ImageTransparentColor,
		BorderStyle,
		ReadOnly,
		DisplayStyle,
		ContextMenuItems,
		AlwaysInEditMode,
		HideSelection,
		SpellChecker
	}

	/// <summary>
	/// The events raised through FireControlSpecificEvent.
	/// </summary>
	internal enum EventIds
	{
		PropertyChanged,
		EditStateChanged
	}
}
