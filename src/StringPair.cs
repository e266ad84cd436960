/// <summary>
/// Immutable key and value pair, since both setters are private.
/// </summary>
internal sealed class StringPair
{
	private string m_strKey;
	private string m_strValue;

	public StringPair(string key, string value)
	{
		SetKey(key);
		SetValue(value);
	}

	public string Key()
	{
		return m_strKey;
	}

	private void SetKey(string key)
	{
		m_strKey = key;
	}

	public string Value()
	{
		return m_strValue;
	}

	private void SetValue(string value)
	{
		m_strValue = value;
	}
}
