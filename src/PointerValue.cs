/*
 * Holds a pointer-sized integer as a typed value of kind IntPtr, and can clone itself or take its
 * value from other typed values by converting them into that integer.
 */
using System;

internal sealed class PointerValue : TypedValue
{
	public IntPtr GetPointer()
	{
		return this.pointer;
	}

	public void SetPointer(IntPtr value)
	{
		this.pointer = value;
	}

	/// <summary>
	/// Copies both the pointer and the declared type, giving a separate value of the same kind.
	/// </summary>
	public override TypedValue Clone()
	{
		PointerValue copy = new PointerValue();
		copy.SetPointer(this.pointer);
		copy.DeclaredType(this.DeclaredType());
		return copy;
	}

	public override object GetBoxedValue()
	{
		return this.GetPointer();
	}

	/// <summary>
	/// Unboxes directly, so data must be a boxed IntPtr; any other type throws
	/// InvalidCastException.
	/// </summary>
	public override void Assign(object data)
	{
		this.SetPointer((IntPtr)data);
	}

	public override ValueKind GetKind()
	{
		return ValueKind.IntPtr;
	}

	/// <summary>
	/// The declared type is taken from source before the switch, so it has already changed when an
	/// unsupported kind throws ArgumentOutOfRangeException. Returns this, allowing chained calls.
	/// </summary>
	public override TypedValue Assign(TypedValue source)
	{
		this.DeclaredType(source.DeclaredType());
		switch (source.GetKind())
		{
		case ValueKind.IntPtr:
			this.SetPointer(((PointerValue)source).GetPointer());
			break;
		case ValueKind.Byte:
			this.SetPointer((IntPtr)(int)((IntValue)source).GetValue());
			break;
		case ValueKind.Int16:
			this.SetPointer((IntPtr)(int)((ShortValue)source).GetValue());
			break;
		case ValueKind.Int:
			this.SetPointer((IntPtr)((IntegerValue)source).ReadValue());
			break;
		case ValueKind.SByte:
			this.SetPointer((IntPtr)(int)((SByteItem)source).GetSByteValue());
			break;
		case ValueKind.UInt16:
			this.SetPointer((IntPtr)(int)((UInt16Value)source).GetValue());
			break;
		// Decimal, Single and Double are cast through long, which truncates toward zero: 3.9
		// becomes 3 and -3.9 becomes -3.
		case ValueKind.Decimal:
			this.SetPointer((IntPtr)(long)((DecimalValue)source).GetValue());
			break;
		case ValueKind.Int64:
			this.SetPointer((IntPtr)((Int64Value)source).Value());
			break;
		case ValueKind.UInt32:
			this.SetPointer((IntPtr)(long)((Settings2)source).GetValue());
			break;
		case ValueKind.Boolean:
			this.SetPointer((IntPtr)((BoolValue)source).GetValue());
			break;
		case ValueKind.Single:
			this.SetPointer((IntPtr)(long)((FloatHolder)source).GetValue());
			break;
		case ValueKind.Enum:
			this.SetPointer(new IntPtr(Convert.ToInt64(((EnumHolder)source).GetValue())));
			break;
		case ValueKind.Double:
			this.SetPointer((IntPtr)(long)((DoubleHolder)source).GetValue());
			break;
		case ValueKind.MethodPointer:
			this.SetPointer(((MethodHolder)source).FunctionPointer());
			break;
		default:
			throw new ArgumentOutOfRangeException();
		}
		return this;
	}

	private IntPtr pointer;
}
