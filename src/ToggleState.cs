/*
 * Holds seven independent flags, an int index and a string label, each behind same-named
 * overloads: the parameterless one reads the field and the one-argument one overwrites it.
 */
using System;

public sealed class ToggleState : Object
{
	private bool isReady;

	public bool IsReady()
	{
		return this.isReady;
	}

	public void IsReady(bool value)
	{
		this.isReady = value;
	}

	private bool isLocked;

	public bool IsLocked()
	{
		return this.isLocked;
	}

	public void IsLocked(bool value)
	{
		this.isLocked = value;
	}

	private bool isHidden;

	public bool IsHidden()
	{
		return this.isHidden;
	}

	public void IsHidden(bool value)
	{
		this.isHidden = value;
	}

	/// <summary>
	/// Index is not checked against any range.
	/// </summary>
	private int index;

	public int Index()
	{
		return this.index;
	}

	public void Index(int value)
	{
		this.index = value;
	}

	private bool isSelected;

	public bool IsSelected()
	{
		return this.isSelected;
	}

	public void IsSelected(bool value)
	{
		this.isSelected = value;
	}

	private bool isChecked;

	public bool IsChecked()
	{
		return this.isChecked;
	}

	public void IsChecked(bool value)
	{
		this.isChecked = value;
	}

	private bool isOpen;

	public bool IsOpen()
	{
		return this.isOpen;
	}

	public void IsOpen(bool value)
	{
		this.isOpen = value;
	}

	/// <summary>
	/// Label starts as null and accepts any value, null included; nothing in the class reacts when
	/// it or any flag changes.
	/// </summary>
	private string label;

	public string Label()
	{
		return this.label;
	}

	public void Label(string value)
	{
		this.label = value;
	}

	private bool isDirty;

	public bool IsDirty()
	{
		return this.isDirty;
	}

	public void IsDirty(bool value)
	{
		this.isDirty = value;
	}
}
