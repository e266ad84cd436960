/*
 * Packs a command and its body into a 12-byte header plus body with a 16-bit CRC, and turns
 * received bytes back into a Frame. BuildFrame encrypts the body first when Encoding is nonzero,
 * so the length field and CRC describe the encrypted bytes. ParseFrame checks the marker, length
 * and CRC before it decrypts. Both sides compute the CRC over the same span, from offset 8 to the
 * end of the body.
 */
using System;

internal sealed class Frame {
    /// <summary>
    /// This marker is expected at offset 4 of every frame, and ParseFrame rejects input whose
    /// marker differs.
    /// </summary>
    private const ushort FrameMarker = 0xA55A;

    private byte kind;
    private byte version;
    private int checksum;
    private byte sequence;
    private byte compressed;
    private byte reserved;
    private ushort length;
    private byte[] payload;
    private byte[] trailer;

    public byte GetKind() {
        return kind;
    }

    public void SetKind(byte value) {
        kind = value;
    }

    public byte GetVersion() {
        return version;
    }

    public void SetVersion(byte value) {
        version = value;
    }

    /// <summary>
    /// Cicled redundancy check
    /// </summary>
    public int GetChecksum() {
        return checksum;
    }

    public void SetChecksum(int value) {
        checksum = value;
    }

    public byte GetSequence() {
        return sequence;
    }

    public void SetSequence(byte value) {
        sequence = value;
    }

    /// <summary>
    /// Nonzero if the payload is encrypted.
    /// </summary>
    public byte GetCompressed() {
        return compressed;
    }

    public void SetCompressed(byte value) {
        compressed = value;
    }

    public byte GetReserved() {
        return reserved;
    }

    public void SetReserved(byte value) {
        reserved = value;
    }

    public ushort GetLength() {
        return length;
    }

    public void SetLength(ushort value) {
        length = value;
    }

    /// <summary>
    /// Body wo Length and CRC-16
    /// </summary>
    public byte[] GetPayload() {
        return payload;
    }

    public void SetPayload(byte[] value) {
        payload = value;
    }

    public byte[] GetTrailer() {
        return trailer;
    }

    public void SetTrailer(byte[] value) {
        trailer = value;
    }

    /// <summary>
    /// Builds one frame with header and CRC.
    /// </summary>
    public static byte[] BuildFrame(FrameCommand Command, MessageOwner Encoding, byte[] CommandBody, byte Tele, byte Adresse) {
        if (Encoding != 0) {
            CommandBody = UsbDeviceProtocol.EncryptPayload(CommandBody);
        }
        // Header layout: 0 address, 1 Tele, 2 and 3 left zero, 4 and 5 marker, 6 and 7 CRC, 8
        // command, 9 encoding, 10 and 11 body length. The body starts at 12.
        byte[] toRet = new byte[12];
        toRet[0] = Adresse;
        toRet[1] = Tele;
        byte[] ulaenge = ByteConverter.ToBytes(unchecked((short)FrameMarker));
        ulaenge.CopyTo(toRet, 4);
        toRet[8] = (byte)Command;
        toRet[9] = (byte)Encoding;
        short bodyLength = (short)CommandBody.Length;
        ulaenge = ByteConverter.ToBytes(bodyLength);
        ulaenge.CopyTo(toRet, 10);
        byte[] vToEncrypt = new byte[bodyLength + toRet.Length];
        toRet.CopyTo(vToEncrypt, 0);
        CommandBody.CopyTo(vToEncrypt, 12);
        // The CRC covers offset 8 through the end of the body, so the CRC slot at 6 and 7 lies
        // outside it and can be filled afterwards.
        ushort crc = Frame.CRC(vToEncrypt, (int)bodyLength);
        ulaenge = ByteConverter.ToBytes((short)crc);
        ulaenge.CopyTo(vToEncrypt, 6);
        return vToEncrypt;
    }

    /// <summary>
    /// Converts received bytes to a Frame.
    /// </summary>
    public static Frame ParseFrame(byte[] bytes) {
        if (bytes.Length < 12) {
            return null;
        }
        Frame nextFrame;
        byte[] body;
        ushort bodyLength;
        ushort marker = ByteConverter.ToUInt16(bytes, 4);
        if (marker != FrameMarker) {
            return null;
        }
        bodyLength = ByteConverter.ToUInt16(bytes, 10);
        // Extra bytes after the body are ignored, and a 5-byte body needs at least 17 bytes of
        // input.
        if (bytes.Length < 12 + bodyLength) {
            return null;
        }
        ushort u2 = CRC(bytes, (int)bodyLength);
        ushort temp = ByteConverter.ToUInt16(bytes, 6);
        if (u2 != temp) {
            return null;
        }
        nextFrame = new Frame();
        nextFrame.SetKind(bytes[0]);
        nextFrame.SetVersion(bytes[1]);
        nextFrame.SetChecksum(u2);
        nextFrame.SetSequence(bytes[8]);
        nextFrame.SetCompressed(bytes[9]);
        nextFrame.SetReserved(bytes[11]);
        body = new byte[bodyLength];
        Array.Copy(bytes, 12, body, 0, bodyLength);
        if (nextFrame.GetCompressed() != 0) {
            body = UsbDeviceProtocol.DecryptPayload(body);
        }
        nextFrame.SetPayload(body);
        // Length is that of the payload after decryption, which may differ from the length field
        // read at offset 10.
        nextFrame.SetLength((ushort)body.Length);
        return nextFrame;
    }

    private static ushort CRC(byte[] buffer, int bufferLength) {
        // Takes bufferLength plus 4 bytes from offset 8: command, encoding, length field and body.
        // For a 5-byte body that is offsets 8 to 16.
        byte[] dat = new byte[bufferLength + 4];
        Array.Copy(buffer, 8, dat, 0, dat.Length);
        ushort num9 = CRC(dat);
        return num9;
    }

    private static ushort CRC(byte[] data) {
        // Uses polynomial 4129 with initial value 0 and no final XOR, and the mask 65535 keeps the
        // result to 16 bits.
        ushort num10 = CRC(data, 4129ul, 0ul, 0ul, 65535ul);
        return num10;
    }

    /// <summary>
    /// Cicled redundancy check
    /// </summary>
    private static ushort CRC(byte[] data, ulong poly, ulong crc, ulong xorOut, ulong order) {
        int indx;
        int bIndx;
        ulong crcMask = crc;
        ulong crcByteMask;
        int dataLen = data.Length;
        if (order > 65535) {
            crcByteMask = (ulong)Math.Pow(2, 32 - 1);
        } else {
            // The tested bit is the top bit of the result width: (65535 + 1) / 2 = 32768, which is
            // bit 15. Wider orders use bit 31.
            crcByteMask = (order + 1) / 2;
        }
        for (bIndx = 0; bIndx < dataLen; ++bIndx) {
            byte dataByte = data[bIndx];
            for (indx = 0; indx < 8; ++indx) {
                // Bits are fed most significant first, and the polynomial is applied when the
                // register's top bit differs from the data bit.
                bool c14 = !((crcMask & crcByteMask) == 0);
                bool c15 = !((dataByte & 0x80) == 0);
                if (c14 != c15) {
                    crcMask = (crcMask << 1) ^ poly;
                } else {
                    crcMask <<= 1;
                }
                dataByte <<= 1;
            }
        }
        // The register is a ulong and keeps shifting past bit 15, so the mask with order drops
        // those higher bits.
        return (ushort)((crcMask ^ xorOut) & order);
    }
}
