/*
 * Assembles byte frames: a 4-byte address header with optional payload, a head, command, length,
 * data and tail envelope, and an extended frame whose 12-byte address block carries a CRC-16 over
 * the bytes from offset 8 on. Head and tail bytes come from FrameConstants, 2-byte fields from
 * ByteConverter.ToBytes.
 */
using System;

internal static class FrameBuilder
{
	public static byte[] BuildHeader(FrameAddress addr)
	{
		byte[] array = new byte[4];
		array[0] = (byte)((int)addr);
		array[1] = 0;
		array[2] = 0;
		array[3] = 0;

		return array;
	}

	public static byte[] BuildFrameWithPayload(FrameAddress addr, byte length, byte[] data)
	{
		byte[] array3;

		if (data != null)
		{
			// Data length plus 4 bytes, with byte 3 left zero and data from offset 4, so 5 data
			// bytes give 9; length is written as passed.
			array3 = new byte[data.Length + 1 + 3];
			array3[0] = (byte)((int)addr);
			array3[1] = length;
			array3[2] = 1;
			Array.Copy(data, 0, array3, 4, data.Length);
		}
		else
		{
			array3 = FrameBuilder.BuildHeader(addr);
		}
		return array3;
	}

	public static byte[] BuildExtendedFrame(byte sourceProtocol, byte sourceAddress, byte destinationProtocol, byte destinationAddress, byte[] messageData)
	{
		short num = 0;
		if (messageData != null)
		{
			num = (short)messageData.Length;
		}
		byte[] array = FrameBuilder.BuildAddressBlock(sourceProtocol, sourceAddress, destinationProtocol, destinationAddress, num);
		byte[] array2 = new byte[num + array.Length];
		Array.Copy(array, 0, array2, 0, array.Length);
		if (messageData != null)
		{
			Array.Copy(messageData, 0, array2, 12, messageData.Length);
		}
		// The CRC input is the destination protocol and address, the length field and the message.
		// Example: 10 message bytes give a 22-byte frame and 14 CRC input bytes.
		byte[] array3 = new byte[(int)num + 3 + 1];
		Array.Copy(array2, 8, array3, 0, array3.Length);
		ushort num2 = FrameBuilder.ComputeCrc(array3);
		// The CRC slot is two bytes wide, so it is written as a short.
		byte[] bytes = ByteConverter.ToBytes((short)num2);
		bytes.CopyTo(array2, 6);
		return array2;
	}

	/// <summary>
	/// Layout: 0 source protocol, 1 source address, 2-3 zero, 4-5 head byte as a short, 6-7 left
	/// for the CRC, 8-9 destination protocol and address, 10-11 message length.
	/// </summary>
	private static byte[] BuildAddressBlock(byte sourceProtocol, byte sourceAddress, byte destinationProtocol, byte destinationAddress, short messageLength)
	{
		byte[] array = new byte[12];
		array[0] = sourceProtocol;
		array[1] = sourceAddress;
		byte[] bytes = ByteConverter.ToBytes((short)FrameConstants.GetHead());
		bytes.CopyTo(array, 4);
		array[8] = destinationProtocol;
		array[9] = destinationAddress;
		bytes = ByteConverter.ToBytes(messageLength);
		bytes.CopyTo(array, 10);
		return array;
	}

	private static ushort ComputeCrc(byte[] data)
	{
		// Polynomial 0x1021 with initial value 0, no final XOR and a 16-bit mask, as in
		// CRC-16/XMODEM.
		ushort num = FrameBuilder.ComputeCrc(data, 4129UL, 0UL, 0UL, 65535UL);
		return num;
	}

	/// <summary>
	/// Bitwise, most significant bit first: when a data bit differs from the register's top bit,
	/// (mask+1)/2, the register shifts left and XORs the generator, otherwise it only shifts;
	/// higher bits are cut by the final mask.
	/// </summary>
	private static ushort ComputeCrc(byte[] data, ulong generator, ulong initialValue, ulong xorOut, ulong mask)
	{
		int num = data.Length;
		int num2 = 0;
		ulong num3 = initialValue;
		ulong num4;
		if (mask > 65535UL)
		{
			num4 = 2147483648UL;
		}
		else
		{
			num4 = mask + 1UL >> 1;
		}
		for (num2 = 0; num2 < num; num2++)
		{
			byte b2 = data[num2];
			for (int i = 0; i < 8; i++)
			{
				bool condition = (num3 & num4) != 0UL;
				bool condition2 = (b2 & 128) != 0;
				if (condition != condition2)
				{
					num3 = (num3 << 1) ^ generator;
				}
				else
				{
					num3 <<= 1;
				}
				b2 = (byte)(b2 << 1);
			}
		}
		return (ushort)((num3 ^ xorOut) & mask);
	}

	public static byte[] BuildEnvelope(byte command, byte[] data)
	{
		byte[] array;
		if (data != null)
		{
			byte[] bytes = ByteConverter.ToBytes((short)data.Length);
			// Data length plus 6 bytes, with the byte before the tail left zero, so 3 data bytes
			// give 9 with the tail at 8.
			array = new byte[data.Length + 6];
			array[0] = FrameConstants.GetHead();
			array[1] = command;
			bytes.CopyTo(array, 2);
			data.CopyTo(array, 4);
			array[array.Length - 1] = FrameConstants.GetTail();
		}
		else
		{
			array = FrameBuilder.BuildEmptyFrame(command);
		}
		return array;
	}

	public static byte[] BuildEmptyFrame(byte command)
	{
		// Six bytes with length zero; byte 4 stays zero.
		byte[] array = new byte[6];
		array[0] = FrameConstants.GetHead();
		array[1] = command;
		array[2] = 0;
		array[3] = 0;
		array[array.Length - 1] = FrameConstants.GetTail();

		return array;
	}
}
