using System.Windows.Forms;
using System;
using System.Linq;
using Prisalix.Converter;

internal sealed partial class ConversionSession
{
	string rows;
	readonly int unitsCount;
	string category;
	UnitData startUnit;
	string version;

	/// <summary>
	/// All constructors chain here, so version always holds the product version.
	/// </summary>
	public ConversionSession() : base()
	{
		version = Application.ProductVersion;
	}

	public ConversionSession(ListView lstView) : this()
	{
		SetRows(lstView);
		// Readonly, so sessions built from a unit keep unitsCount at zero.
		unitsCount = lstView.Items.Count;
	}

	public ConversionSession(UnitData unit) : this(unit, String.Empty)
	{
	}

	public ConversionSession(UnitData unit, string category) : this()
	{
		SetStartUnit(unit);
		SetCategory(category);
	}
	/// <summary>
	/// Keeps the rows of a results list as text, a line per unit with its name and its value
	/// separated by a tab, in the order the list shows them.
	/// </summary>
	public void SetRows(ListView lstView)
	{
		var text = new System.Text.StringBuilder();
		foreach (ListViewItem item in lstView.Items)
		{
			text.Append(item.Text).Append('\t').Append(item.SubItems[1].Text).Append('\n');
		}
		rows = text.ToString();
	}

	/// <summary>
	/// Keeps the unit the conversion started from, with the value typed for it.
	/// </summary>
	public void SetStartUnit(UnitData unit)
	{
		startUnit = unit;
	}

	/// <summary>
	/// Keeps the name of the category.
	/// </summary>
	public void SetCategory(string category)
	{
		this.category = category;
	}

	public string GetVersion()
	{
		return version;
	}

	public string GetCategory()
	{
		return category;
	}

	public UnitData GetStartUnit()
	{
		return startUnit;
	}

	public int GetUnitsCount()
	{
		return unitsCount;
	}

	/// <summary>
	/// Gets the rows kept from the list, each as the unit's name and its value.
	/// </summary>
	public string[][] GetRows()
	{
		return (rows ?? string.Empty).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(row => row.Split('\t')).ToArray();
	}
}
