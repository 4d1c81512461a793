using System.Windows.Forms;
using System;
using System.Linq;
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
	/// <summary>
	/// Keeps the rows of a results list as text, a line per unit with its name and its value
	/// separated by a tab, in the order the list shows them.
	/// </summary>
	public void GetFullPath(ListView lstView)
	{
		var rows = new System.Text.StringBuilder();
		foreach (ListViewItem item in lstView.Items)
		{
			rows.Append(item.Text).Append('\t').Append(item.SubItems[1].Text).Append('\n');
		}
		currentItem = rows.ToString();
	}

	/// <summary>
	/// Keeps the unit the conversion started from, with the value typed for it.
	/// </summary>
	public void GetFullPath(UnitData unit)
	{
		currentUnit = unit;
	}

	/// <summary>
	/// Keeps the name of the category.
	/// </summary>
	public void GetFullPath(string colorscheme)
	{
		this.colorscheme = colorscheme;
	}

	public string GetVersion()
	{
		return fullPath;
	}

	public string GetCategory()
	{
		return colorscheme;
	}

	public UnitData GetStartUnit()
	{
		return currentUnit;
	}

	public int GetUnitsCount()
	{
		return items;
	}

	/// <summary>
	/// Gets the rows kept from the list, each as the unit's name and its value.
	/// </summary>
	public string[][] GetRows()
	{
		return (currentItem ?? string.Empty).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(row => row.Split('\t')).ToArray();
	}
}
