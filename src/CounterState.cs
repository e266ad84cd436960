/*
 * Holds a set of counter values, eight ints and two flags, each behind a pair of same-named
 * overloads: the parameterless one returns the field and the one-argument one overwrites it.
 * Fields that were never set read as 0 or false.
 */
using System;

public sealed class CounterState : Object
{
	private bool isEnabled;

	public bool IsEnabled()
	{
		return this.isEnabled;
	}

	public void IsEnabled(bool value)
	{
		this.isEnabled = value;
	}

	private int level;

	public int Level()
	{
		return this.level;
	}

	/// <summary>
	/// Nothing checks ranges: any int, whether negative or above Limit or Capacity, is stored as
	/// given, and no field is kept in step with another.
	/// </summary>
	public void Level(int value)
	{
		this.level = value;
	}

	private int count;

	public int Count()
	{
		return this.count;
	}

	public void Count(int value)
	{
		this.count = value;
	}

	private int offset;

	public int Offset()
	{
		return this.offset;
	}

	public void Offset(int value)
	{
		this.offset = value;
	}

	private bool isVisible;

	public bool IsVisible()
	{
		return this.isVisible;
	}

	public void IsVisible(bool value)
	{
		this.isVisible = value;
	}

	private int speed;

	public int Speed()
	{
		return this.speed;
	}

	public void Speed(int value)
	{
		this.speed = value;
	}

	private int rank;

	public int Rank()
	{
		return this.rank;
	}

	public void Rank(int value)
	{
		this.rank = value;
	}

	private int score;

	public int Score()
	{
		return this.score;
	}

	public void Score(int value)
	{
		this.score = value;
	}

	private int limit;

	public int Limit()
	{
		return this.limit;
	}

	public void Limit(int value)
	{
		this.limit = value;
	}

	private int capacity;

	public int Capacity()
	{
		return this.capacity;
	}

	public void Capacity(int value)
	{
		this.capacity = value;
	}
}
