using System;

internal static class TypeHelper
{
	/// <summary>
	/// Strips every array, by-ref and pointer layer, so int[]* and ref int[] both give int.
	/// </summary>
	public static Type UnwrapType(Type type)
	{
		while (type.IsByRef || type.IsArray || type.IsPointer)
			type = type.GetElementType();
		return type;
	}

	/// <summary>
	/// Removes only one layer, and leaves arrays alone, so ref int[] gives int[] while int[][]
	/// stays as it is.
	/// </summary>
	public static Type StripElementType(Type type)
	{
		if (type.HasElementType && !type.IsArray)
			type = type.GetElementType();
		return type;
	}

	/// <summary>
	/// Records layers from the outermost inward, with the rank for arrays, so ApplyRanks can
	/// rebuild the same type.
	/// </summary>
	public static RankStack<ChannelState> GetTypeRanks(Type t)
	{
		var chain = new RankStack<ChannelState>();
		while (true)
		{
			if (t.IsArray)
			{
				var tmp = new ChannelState();
				tmp.Channel = ChannelInfo.Array;
				// Rank tells a one-dimension array from a multi-dimension one of the same element
				// type.
				tmp.Index = t.GetArrayRank();
				chain.PushLayer(tmp);
			}
			else if (t.IsByRef)
			{
				chain.PushLayer(new ChannelState { Channel = ChannelInfo.ByRef });
			}
			else if (t.IsPointer)
			{
				chain.PushLayer(new ChannelState { Channel = ChannelInfo.Pointer });
			}
			else
			{
				break;
			}

			t = t.GetElementType();
		}

		return chain;
	}

	/// <summary>
	/// Reads the by-ref and pointer markers from the end of a type name one at a time, and stops at
	/// the first character that is neither.
	/// </summary>
	public static RankStack<ChannelState> ParseRankSuffixes(string name)
	{
		var s = name;
		var chain = new RankStack<ChannelState>();
		while (true)
		{
			if (s.EndsWith(ResourceStrings.Resolve(323538247), StringComparison.Ordinal))
			{
				chain.PushLayer(new ChannelState { Channel = ChannelInfo.ByRef });
				// Each marker is taken to be one character long, so one is dropped per pass.
				s = s.Substring(0, s.Length - 1);
			}
			else if (s.EndsWith(ResourceStrings.Resolve(323538255), StringComparison.Ordinal))
			{
				chain.PushLayer(new ChannelState { Channel = ChannelInfo.Pointer });
				s = s.Substring(0, s.Length - 1);
			}
			else
			{
				break;
			}
		}
		return chain;
	}

	/// <summary>
	/// Empties the stack as it goes, so the caller's stack is consumed and cannot be reused.
	/// </summary>
	public static Type ApplyRanks(Type type, RankStack<ChannelState> typeChain)
	{
		var res = type;
		while (typeChain.Count > 0)
		{
			var tc = typeChain.PopLayer();
			switch (tc.Channel)
			{
			case ChannelInfo.Array:
				// MakeArrayType() gives a vector type, while MakeArrayType(1) gives a rank-1 array
				// type, and the two do not compare equal.
				if (tc.Index == 1)
					res = res.MakeArrayType();
				else
					res = res.MakeArrayType(tc.Index);
				break;
			case ChannelInfo.ByRef:
				res = res.MakeByRefType();
				break;
			case ChannelInfo.Pointer:
				res = res.MakePointerType();
				break;
			}
		}

		return res;
	}
}
