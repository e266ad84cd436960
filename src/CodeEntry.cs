using System;
using System.Collections.Generic;

/// <summary>
/// A named numeric code; ordering and equality use both the ID and the name.
/// </summary>
public sealed class CodeEntry : IComparable<CodeEntry>, IEquatable<CodeEntry>
{
	/// <summary>
	/// The three shared entries are built once, pairing each Signal code with its localized name.
	/// </summary>
	static CodeEntry()
	{
		CodeEntry.primaryEntry = new CodeEntry(Signal.PrimaryCode(), ResourceText.GetText(6405));
		CodeEntry.secondaryEntry = new CodeEntry(Signal.SecondaryCode(), ResourceText.GetText(3630));
		CodeEntry.tertiaryEntry = new CodeEntry(Signal.TertiaryCode(), ResourceText.GetText(3631));
	}

	public CodeEntry(int A_0, string A_1)
	{
		this.id = A_0;
		this.name = A_1;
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
	/// A null or empty list returns false; otherwise the first matching ID wins, and names are
	/// ignored.
	/// </summary>
	public static bool ContainsId(List<CodeEntry> A_0, int A_1)
	{
		if (A_0 != null && A_0.Count > 0)
		{
			for (int i = 0; i < A_0.Count; i++)
			{
				if (A_1 == A_0[i].ID)
				{
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Sorts by ID first, then by name for entries with the same ID. Throws on a null argument.
	/// </summary>
	public int CompareTo(CodeEntry A_0)
	{
		if (this.id == A_0.ID)
		{
			return this.name.CompareTo(A_0.Name);
		}
		return this.id.CompareTo(A_0.ID);
	}

	/// <summary>
	/// Throws when the argument is null, as does a null name on this instance.
	/// </summary>
	public bool Equals(CodeEntry A_0)
	{
		return this.id == A_0.id && this.name.Equals(A_0.Name);
	}

	private int id;

	private string name;

	private static CodeEntry primaryEntry;

	private static CodeEntry secondaryEntry;

	private static CodeEntry tertiaryEntry;
}
