/*
 * Holds one selectable item whose ID and name are fixed after construction and whose active flag
 * can change; a single shared default item is built once by the static constructor and handed out
 * by GetDefault.
 */
using System;

/// <summary>
/// 選択項目
/// </summary>
public sealed class ChoiceItem : IComparable<ChoiceItem>, IEquatable<ChoiceItem>
{
	private static ChoiceItem defaultItem;
	private int id;
	private string name;
	private bool active;

	static ChoiceItem()
	{
		defaultItem = new ChoiceItem( ItemGroup.GetDefaultId(), ResourceText.GetString( 6405 ), true );
	}

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public ChoiceItem( int id, string name, bool active )
	{
		this.ID = id;
		this.Name = name;
		this.Active = active;
	}

	public int ID
	{
		get { return this.id; }
		private set { this.id = value; }
	}

	public string Name
	{
		get { return this.name; }
		private set { this.name = value; }
	}

	public bool Active
	{
		get { return this.active; }
		set { this.active = value; }
	}

	/// <summary>
	/// 既定の項目を戻す
	/// </summary>
	internal static ChoiceItem GetDefault()
	{
		return defaultItem;
	}

	public int CompareTo( ChoiceItem other )
	{
		// Ties on ID fall back to the name, so items (1,"b") and (1,"a") sort with "a" first.
		if ( this.ID == other.ID )
		{
			return this.Name.CompareTo( other.Name );
		}
		return this.ID.CompareTo( other.ID );
	}

	public bool Equals( ChoiceItem other )
	{
		if ( this.ID != other.ID )
		{
			return false;
		}
		return this.Name.Equals( other.Name );
	}
}
