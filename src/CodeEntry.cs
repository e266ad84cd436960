/*
 * Pairs an integer ID with a display name and orders or matches entries by both. Three shared
 * entries are built once in the static constructor, from Signal codes and resource text, and are
 * handed out by the internal getters.
 */
using System;
using System.Collections.Generic;

public sealed class CodeEntry : IComparable<CodeEntry>, IEquatable<CodeEntry>
{
	static CodeEntry()
	{
		CodeEntry.primaryEntry = new CodeEntry(Signal.PrimaryCode(), ResourceText.GetText(6405));
		CodeEntry.secondaryEntry = new CodeEntry(Signal.SecondaryCode(), ResourceText.GetText(3630));
		CodeEntry.tertiaryEntry = new CodeEntry(Signal.TertiaryCode(), ResourceText.GetText(3631));
	}

	public CodeEntry(int id, string name)
	{
		this.id = id;
		this.name = name;
	}

	public int ID
	{
		get
		{
			return this.id;
		}
	}

	public string Name
	{
		get
		{
			return this.name;
		}
	}

	internal static CodeEntry GetPrimaryEntry()
	{
		return CodeEntry.primaryEntry;
	}

	internal static CodeEntry GetSecondaryEntry()
	{
		return CodeEntry.secondaryEntry;
	}

	internal static CodeEntry GetTertiaryEntry()
	{
		return CodeEntry.tertiaryEntry;
	}

	/// <summary>
	/// Linear scan that matches on ID only; a null or empty list yields false.
	/// </summary>
	public static bool ContainsId(List<CodeEntry> entries, int id)
	{
		if (entries != null && entries.Count > 0)
		{
			for (int i = 0; i < entries.Count; i++)
			{
				if (id == entries[i].ID)
				{
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Orders by ID, and by name only when IDs are equal, so (2, "b") sorts before (3, "a").
	/// </summary>
	public int CompareTo(CodeEntry other)
	{
		if (this.id == other.ID)
		{
			return this.name.CompareTo(other.Name);
		}
		return this.id.CompareTo(other.ID);
	}

	/// <summary>
	/// Both ID and name must match; string.Equals compares the names ordinally.
	/// </summary>
	public bool Equals(CodeEntry other)
	{
		return this.id == other.id && this.name.Equals(other.Name);
	}

	private int id;

	private string name;

	private static CodeEntry primaryEntry;

	private static CodeEntry secondaryEntry;

	private static CodeEntry tertiaryEntry;
}
