/*
 * Picks a TypedValue wrapper for a value from its declared or runtime type. It tests string,
 * pointer-sized, integral, floating-point, bool and char types in a fixed order, has separate
 * paths for enums, other value types and generic collections, and then loads the value into the
 * chosen wrapper.
 */
using System;
using System.Runtime.Serialization;

internal static class WrapperFactory
{
	/// <summary>
	/// Matches the type itself or any subclass of it.
	/// </summary>
	private static bool IsTypeOf<T>(Type type)
	{
		Type typeFromHandle = typeof(T);
		return type == typeFromHandle || type.IsSubclassOf(typeFromHandle);
	}

	public static TypedValue CreateWrapper(object value, Type oInfoType)
	{
		TypedValue result = null;
		TypedValue existing = value as TypedValue;
		// A value that is already a TypedValue is returned unchanged, whatever type was requested.
		if (existing != null)
		{
			result = existing;
		}
		if (result != null)
		{
			return result;
		}
		if (oInfoType == null)
		{
			if (value != null)
			{
				oInfoType = value.GetType();
			}
			else
			{
				// With neither a type nor a value there is nothing to inspect, so an empty
				// BoolValue is returned.
				return new BoolValue();
			}
		}
		oInfoType = TypeHelper.StripElementType(oInfoType);
		if (oInfoType == GenericTypeHelper.arrayType)
		{
			result = new BoolValue();
			// Keeps the value's runtime type when it differs from the generic array type.
			if (value != null && value.GetType() != GenericTypeHelper.arrayType)
			{
				result.DeclaredType(value.GetType());
			}
		}
		else if (IsTypeOf<Array>(oInfoType))
		{
			result = new ArrayHolder();
		}
		else if (IsTypeOf<string>(oInfoType))
		{
			result = new StringWrapper();
		}
		else if (IsTypeOf<IntPtr>(oInfoType))
		{
			result = new PointerValue();
		}
		else if (IsTypeOf<UIntPtr>(oInfoType))
		{
			result = new UIntPtrValue();
		}
		else if (IsTypeOf<ulong>(oInfoType))
		{
			result = new Settings2();
		}
		else if (IsTypeOf<uint>(oInfoType))
		{
			result = new DecimalValue();
		}
		else if (IsTypeOf<ushort>(oInfoType))
		{
			result = new UInt16Value();
		}
		else if (IsTypeOf<long>(oInfoType))
		{
			result = new Int64Value();
		}
		else if (IsTypeOf<int>(oInfoType))
		{
			result = new IntegerValue();
		}
		else if (IsTypeOf<short>(oInfoType))
		{
			result = new ShortValue();
		}
		else if (IsTypeOf<byte>(oInfoType))
		{
			result = new IntValue();
		}
		else if (IsTypeOf<sbyte>(oInfoType))
		{
			result = new SByteItem();
		}
		else if (IsTypeOf<double>(oInfoType))
		{
			result = new DoubleHolder();
		}
		else if (IsTypeOf<float>(oInfoType))
		{
			result = new FloatHolder();
		}
		else if (IsTypeOf<bool>(oInfoType))
		{
			result = new BoolHolder();
		}
		else if (IsTypeOf<char>(oInfoType))
		{
			result = new CharHolder();
		}
		else if (GenericTypeHelper.IsGenericCollection(oInfoType))
		{
			BoolValue collection = new BoolValue();
			collection.DeclaredType(oInfoType);
			result = collection;
		}
		else
		{
			if (IsTypeOf<Enum>(oInfoType))
			{
				Enum obj;
				if (value == null)
				{
					// A null value yields the enum's default instance, whose underlying value is
					// zero. Otherwise Enum.ToObject turns an integer such as 2 into that enum's
					// member with value 2.
					obj = (Enum)Activator.CreateInstance(oInfoType);
				}
				else if (oInfoType == GenericTypeHelper.tupleType && value is Enum)
				{
					obj = (Enum)value;
				}
				else
				{
					obj = (Enum)Enum.ToObject(oInfoType, value);
				}
				result = new EnumHolder(obj);
				return result;
			}
			if (IsTypeOf<ValueType>(oInfoType))
			{
				if (value == null)
				{
					object value2 = ((!(oInfoType == GenericTypeHelper.nullableValueType)) ? Activator.CreateInstance(oInfoType) : FormatterServices.GetSafeUninitializedObject(GenericTypeHelper.nullableValueType));
					result = new ValueWrapper(value2);
				}
				else
				{
					if (value.GetType() != oInfoType)
					{
						try
						{
							// If the conversion throws, the original value is kept and wrapped as
							// it is.
							value = Convert.ChangeType(value, oInfoType);
						}
						catch
						{
						}
					}
					result = new ValueWrapper(value);
				}
				// Enum and value-type wrappers receive the value in their constructors, so these
				// paths skip the final Assign.
				return result;
			}
			result = new BoolValue();
		}
		if (value != null)
		{
			result.Assign(value);
		}
		return result;
	}
}
