using System;

/// <summary>
/// Holds a native-sized pointer value; Assign converts most other value kinds into it, copying the
/// tag along.
/// </summary>
internal sealed class PointerValue : TypedValue
{
	public IntPtr GetPointer()
	{
		return this.pointer;
	}

	public void SetPointer(IntPtr A_0)
	{
		this.pointer = A_0;
	}

	/// <summary>
	/// The copy carries both the pointer and the tag, so it compares and converts like the
	/// original.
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

	public override void Assign(object A_0)
	{
		this.SetPointer((IntPtr)A_0);
	}

	public override ValueKind GetKind()
	{
		return ValueKind.IntPtr;
	}

	public override TypedValue Assign(TypedValue A_0)
	{
		// The tag is copied before the kind is checked, so an unsupported kind still overwrites
		// the tag before the exception.
		this.DeclaredType(A_0.DeclaredType());
		switch (A_0.GetKind())
		{
		case ValueKind.IntPtr:
			this.SetPointer(((PointerValue)A_0).GetPointer());
			break;
		case ValueKind.Byte:
			this.SetPointer((IntPtr)(int)((IntValue)A_0).GetValue());
			break;
		case ValueKind.Int16:
			this.SetPointer((IntPtr)(int)((ShortValue)A_0).GetValue());
			break;
		case ValueKind.Int32:
			this.SetPointer((IntPtr)((IntegerValue)A_0).ReadValue());
			break;
		case ValueKind.SByte:
			this.SetPointer((IntPtr)(int)((SByteItem)A_0).GetSByteValue());
			break;
		case ValueKind.UInt16:
			this.SetPointer((IntPtr)(int)((UInt16Value)A_0).GetValue());
			break;
		// Decimal, Single and Double truncate toward zero via the long cast; 3.9 becomes pointer
		// 3.
		case ValueKind.Decimal:
			this.SetPointer((IntPtr)(long)((DecimalValue)A_0).GetValue());
			break;
		case ValueKind.Int64:
			this.SetPointer((IntPtr)((Int64Value)A_0).Value());
			break;
		// UInt32 goes through long so values above int.MaxValue stay positive instead of wrapping
		// negative.
		case ValueKind.UInt32:
			this.SetPointer((IntPtr)(long)((Settings2)A_0).GetValue());
			break;
		case ValueKind.Boolean:
			this.SetPointer((IntPtr)((BoolValue)A_0).GetValue());
			break;
		case ValueKind.Single:
			this.SetPointer((IntPtr)(long)((FloatHolder)A_0).GetValue());
			break;
		case ValueKind.Enum:
			this.SetPointer(new IntPtr(Convert.ToInt64(((EnumHolder)A_0).GetValue())));
			break;
		case ValueKind.Double:
			this.SetPointer((IntPtr)(long)((DoubleHolder)A_0).GetValue());
			break;
		case ValueKind.MethodPointer:
			this.SetPointer(((MethodHolder)A_0).FunctionPointer());
			break;
		// Any kind not listed, such as String, throws ArgumentOutOfRangeException.
		default:
			throw new ArgumentOutOfRangeException();
		}
		return this;
	}

	private IntPtr pointer;
}
