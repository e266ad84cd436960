/*
 * Stores a 64-bit signed value and fills it from boxed objects or from other typed values of each
 * listed kind, narrowing or truncating where the source is wider or fractional. Clone and
 * Assign(TypedValue) also carry over the declared type, so a copy keeps the type its source was
 * declared with.
 */
using System;

/// <summary>
/// 64ビット整数値
/// </summary>
internal sealed class Int64Value : TypedValue
{
	private long value;

	/// <summary>
	/// 値を戻す
	/// </summary>
	public long Value()
	{
		return this.value;
	}

	/// <summary>
	/// 値をセット
	/// </summary>
	public void Value( long data )
	{
		this.value = data;
	}

	public override object GetBoxedValue()
	{
		return this.Value();
	}

	public override void Assign( object data )
	{
		// Unsigned and floating sources are cast directly instead of going through
		// Convert.ToInt64, so a float or double is truncated toward zero (2.7 becomes 2, where
		// Convert would round to 3), and in the default unchecked context a ulong above
		// long.MaxValue wraps to a negative number.
		if ( data is ulong )
		{
			this.Value( (long)(ulong)data );
			return;
		}
		if ( data is float )
		{
			this.Value( (long)(float)data );
			return;
		}
		if ( data is double )
		{
			this.Value( (long)(double)data );
			return;
		}
		this.Value( Convert.ToInt64( data ) );
	}

	public override TypedValue Clone()
	{
		Int64Value copy = new Int64Value();
		copy.Value( this.value );
		copy.DeclaredType( this.DeclaredType() );
		return copy;
	}

	public override ValueKind GetKind()
	{
		return ValueKind.Int64;
	}

	public override TypedValue Assign( TypedValue source )
	{
		// The declared type is copied before conversion, so it is already replaced if an unlisted
		// kind then throws.
		this.DeclaredType( source.DeclaredType() );
		switch ( source.GetKind() )
		{
			case ValueKind.Bool:
				this.Value( (long)Convert.ToByte( ( (BoolHolder)source ).GetValue() ) );
				break;
			case ValueKind.Byte:
				this.Value( (long)( (IntValue)source ).GetValue() );
				break;
			case ValueKind.Int16:
				this.Value( (long)( (ShortValue)source ).GetValue() );
				break;
			case ValueKind.Int:
				this.Value( (long)( (IntegerValue)source ).ReadValue() );
				break;
			case ValueKind.SByte:
				this.Value( (long)( (SByteItem)source ).GetSByteValue() );
				break;
			case ValueKind.UInt16:
				this.Value( (long)( (UInt16Value)source ).GetValue() );
				break;
			case ValueKind.Decimal:
				this.Value( (long)( (DecimalValue)source ).GetValue() );
				break;
			case ValueKind.Int64:
				this.Value( ( (Int64Value)source ).Value() );
				break;
			case ValueKind.UInt32:
				this.Value( (long)( (Settings2)source ).GetValue() );
				break;
			case ValueKind.Enum:
				this.Value( Convert.ToInt64( (object)( (EnumHolder)source ).GetValue() ) );
				break;
			case ValueKind.Boolean:
				this.Value( Convert.ToInt64( ( (BoolValue)source ).GetValue() ) );
				break;
			case ValueKind.IntPtr:
				this.Value( (long)( (PointerValue)source ).GetPointer() );
				break;
			case ValueKind.UIntPtr:
				this.Value( (long)(ulong)( (UIntPtrValue)source ).GetValue() );
				break;
			case ValueKind.Single:
				this.Value( (long)( (FloatHolder)source ).GetValue() );
				break;
			case ValueKind.Double:
				this.Value( (long)( (DoubleHolder)source ).GetValue() );
				break;
			default:
				throw new ArgumentOutOfRangeException();
		}
		return this;
	}
}
