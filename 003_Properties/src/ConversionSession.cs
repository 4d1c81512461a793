using System.Windows.Forms;
using System;
using Prisalix.Converter;

internal sealed partial class ConversionSession
{
	string currentItem;
	readonly int items;
	string colorscheme;
	UnitData currentUnit;
	string fullPath;

	/// <summary>
	/// All constructors chain here, so fullPath always holds the product version.
	/// </summary>
	public ConversionSession() : base()
	{
		fullPath = Application.ProductVersion;
	}

	public ConversionSession(ListView lstView) : this()
	{
		GetFullPath(lstView);
		// Readonly, so sessions built from a unit keep items at zero.
		items = lstView.Items.Count;
	}

	public ConversionSession(UnitData unit) : this(unit, String.Empty)
	{
	}

	public ConversionSession(UnitData unit, string colorscheme) : this()
	{
		GetFullPath(unit);
		GetFullPath(colorscheme);
	}
}
