/*
 * Drives a programming device through mode handshakes, block reads and writes, file transfer and
 * firmware upload. Many operations build a frame with Frame.BuildFrame, send it through Radio and
 * parse the one reply in Exchange; some paths instead push raw bytes and single control bytes
 * through a ProUSB object. A session opens with RequestMode and then runs either ReadDevice, which
 * hands each reply to ApplyResponse, or RunStepsForDevice, which writes each supported code; it
 * closes with LeaveMode, which returns the device to Idle. Every encrypting path shares the static
 * Cipher, whose key comes from the latest SetSessionKey call, so callers set the key before
 * requesting a mode.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.ComponentModel;
using System.Collections.Generic;
using System.Reflection;
using System.Security.Cryptography;
using System.Windows.Forms;
using JALBETIX.IO.USB;
using JALBETIX.Cryptography;
using JALBETIX.TR8500.BaseClass.Datas;

/// <summary>
/// 设备通讯类
/// </summary>
internal static class UsbDeviceProtocol
{
    #region 私有数据成员

    /// <summary>
    /// 确认应答的报文
    /// </summary>
    private static readonly byte[] AckCommand = new byte[] { ControlChars.Ack() };

    /// <summary>
    /// 否定应答的报文
    /// </summary>
    private static readonly byte[] NakCommand = new byte[] { ControlChars.Nak() };

    /// <summary>
    /// Single-byte message holding the Stx control character, laid out like the Ack and Nak
    /// messages above.
    /// </summary>
    private static readonly byte[] StxCommand = new byte[] { ControlChars.Stx() };

    /// <summary>
    /// Single-byte message holding the Cancel control character; SendCancel transmits it over the
    /// ProUSB link and then waits for a framed reply.
    /// </summary>
    private static readonly byte[] CancelCommand = new byte[] { ControlChars.Cancel() };

    /// <summary>
    /// 用来加密的对象
    /// </summary>
    private static AESsvr Cipher;

    /// <summary>
    /// 用来获取MD5的对象
    /// </summary>
    private static MD5CryptoServiceProvider Md5;

    /// <summary>
    /// 设备型号返回结果的长度
    /// </summary>
    public static int BlockSize = 16;
    #endregion

    #region 外部数据定义

    /// <summary>
    /// 错误码对应的信息提示字符串
    /// </summary>
    private static string[] ErrorMessages = new string[]
    {
        string.Empty,
        ResourceText.GetText(6199),
        ResourceText.GetText(6200),
        ResourceText.GetText(6201),
        ResourceText.GetText(6202),
        ResourceText.GetText(6203),
        ResourceText.GetText(6204),
        ResourceText.GetText(6205),
        ResourceText.GetText(6206),
        ResourceText.GetText(6224),
    };
    #endregion

    /// <summary>
    /// Runs once before the class is first used and creates the shared AES and MD5 objects. The IV
    /// comes from a base64 resource text, while the key is assigned only later, by SetSessionKey.
    /// </summary>
    static UsbDeviceProtocol()
    {
        Cipher = new AESsvr();
        Cipher.IV = Convert.FromBase64String(ResourceStrings.Resolve(323521981));
        Md5 = new MD5CryptoServiceProvider();
    }

    #region 外部方法

    /// <summary>
    /// 使用已掌握的枚举USB设备信息
    /// </summary>
    internal static bool FindDevice(IntPtr userData, out ProUSB o)
    {
        // Tries each channel from ChannelDirectory.SortedChannels() in order and wraps its device
        // info in a ProUSB with the default timeout. It stops at the first one that
        // ProUSB.Validation accepts, and that object is handed back through o.
        DeviceInfo usbInfo;

        for (int i = 0; i < ChannelDirectory.SortedChannels().Length; i++)
        {
            usbInfo = ChannelDirectory.SortedChannels()[i].GetDeviceInfo();
            o = new ProUSB(userData, usbInfo, AppState.DefaultTimeoutMs, 0, false);
            if (ProUSB.Validation(o))
            {
                return true;
            }
        }

        // Reached only when no channel validated; o is cleared so the caller never receives the
        // last rejected ProUSB.
        o = null;
        return false;
    }

    /// <summary>
    /// 使用已掌握的枚举USB设备信息
    /// </summary>
    internal static UsbDeviceNode FindDeviceInfo(IntPtr userData, out ProUSB o)
    {
        // Same search as FindDevice, but it returns the matching channel node itself, or null when
        // none validates, while o still carries the ProUSB that was built.
        DeviceInfo usbInfo;

        for (int i = 0; i < ChannelDirectory.SortedChannels().Length; i++)
        {
            usbInfo = ChannelDirectory.SortedChannels()[i].GetDeviceInfo();
            o = new ProUSB(userData, usbInfo, AppState.DefaultTimeoutMs, 0, false);
            if (ProUSB.Validation(o))
            {
                return ChannelDirectory.SortedChannels()[i];
            }
        }
        o = null;
        return null;
    }

    /// <summary>
    /// 进入空闲状态
    /// </summary>
    internal static bool SendCommandWithRetry(ProUSB usb, MessageOwner opmode, out int err)
    {
        // Despite its name, this makes a single Idle request through RequestMode with protocol
        // byte 0x0a (10); there is no loop here, and err receives the mapped device error text ID.
        return RequestMode(CommandCode.Idle, opmode, out err, 0x0a);
    }

    /// <summary>
    /// 进入读取状态
    /// </summary>
    internal static bool EnterReadMode(MessageOwner opmode, out int err)
    {
        // Asks the device to enter the Query mode with protocol byte 10; ReadDevice calls this
        // before reading any block.
        return RequestMode(CommandCode.Query, opmode, out err, 10);
    }

    /// <summary>
    /// 进入写入状态
    /// </summary>
    internal static bool EnterWriteMode(MessageOwner opmode, out int err)
    {
        // Requests the WriteParam mode with protocol byte 10; RunStepsForDevice calls this before
        // writing any block.
        return RequestMode(CommandCode.WriteParam, opmode, out err, 10);
    }

    /// <summary>
    /// 进入操作状态,并使用设置的验证方法
    /// </summary>
    internal static bool EnterMode(CommandCode valMethod, MessageOwner opmode, byte valMode, out int err)
    {
        // Passes valMode through as the protocol byte of the Handshake frame, so callers choose
        // both the mode code and the protocol; SendFile uses this with the card reader type.
        return RequestMode(valMethod, opmode, out err, valMode);
    }

    /// <summary>
    /// 进入指定状态
    /// </summary>
    internal static bool EnterUpdateMode(CommandCode valMethod, MessageOwner opmode, byte valMode, out int err)
    {
        // Identical to EnterMode; UpdateDevice calls it with CommandCode.Update,
        // MessageOwner.Write and protocol 10.
        return RequestMode(valMethod, opmode, out err, valMode);
    }

    /// <summary>
    /// Sends a Probe frame with four zero payload bytes under the given protocol byte. Any reply
    /// that parses into a Frame counts as success, without looking at its contents.
    /// </summary>
    internal static bool Probe(MessageOwner opmode, byte protocol)
    {
        byte[] data = Frame.BuildFrame(FrameCommand.Probe, MessageOwner.None, new byte[4], protocol, 14);
        Frame re = Exchange(data);
        if (re != null)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Works like Probe, but the caller chooses the frame command and checkType supplies the
    /// protocol byte.
    /// </summary>
    internal static bool ProbeCommand(FrameCommand comand, MessageOwner opmode, byte checkType)
    {
        byte[] data = Frame.BuildFrame(comand, MessageOwner.None, new byte[4], checkType, 14);
        Frame re = Exchange(data);
        if (re != null)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Requests the ValverCode mode with protocol 10 through the same Handshake exchange as the
    /// other mode requests.
    /// </summary>
    internal static bool SendVerifyCommand(ProUSB usb, MessageOwner opmode, out int err)
    {
        return RequestMode(CommandCode.ValverCode, opmode, out err, 0x0a);
    }

    /// <summary>
    /// Places the ASCII bytes of a resource command at the front of a buffer 11 bytes longer,
    /// leaves the tail zeroed, and reports true.
    /// </summary>
    internal static bool ClearBuffer(ProUSB usb)
    {
        string cmd = ResourceStrings.Resolve(323521886);
        byte[] bytes = Encoding.ASCII.GetBytes(cmd);
        byte[] sendData = new byte[bytes.Length + 11];
        bytes.CopyTo(sendData, 0);

        return true;
    }

    /// <summary>
    /// Logs the hardware text, sends it encrypted through SendText and accepts only a framed reply
    /// whose Reserved field is 0. Any exception is swallowed, and the method then logs a warning
    /// and returns false.
    /// </summary>
    private static bool CheckHardware(string hardware)
    {
        try
        {
            string debug = ResourceStrings.Resolve(323521890) + hardware;
            Logger.LogLine(debug);
            if (SendText(hardware, true)
                && IsReplyOk())
            {
                Logger.LogEmptyInfo();
                return true;
            }
        }
        catch { }
        Logger.LogEmptyWarning();
        return false;
    }

    /// <summary>
    /// 进入操作状态,并使用设置的验证方法
    /// </summary>
    private static bool RequestMode(CommandCode valMethod, MessageOwner opmode, out int err, byte protocol)
    {
        // err starts at 0 and stays 0 whenever the device gives no usable reply, so callers show
        // an error dialog only when a real device status was mapped.
        err = 0;
        try
        {
            string tmep = ResourceStrings.Resolve(323521890) + valMethod;
            Logger.LogLine(tmep);

            // The Handshake payload is four bytes: the mode code in byte 0 and zeros after it. The
            // owner and protocol byte travel in the frame built by Frame.BuildFrame.
            byte[] sendData = new byte[4];
            sendData[0] = (byte)valMethod;
            byte[] data2 = Frame.BuildFrame(FrameCommand.Handshake, opmode, sendData, protocol, 14);
            Frame re = Exchange(data2);
            if (re != null)
            {
                // Byte 1 of the reply payload is the device status. A 0 accepts the mode, and
                // values 1 to 9 become text IDs through MapErrorCode; for example, status 3 gives
                // err 6201.
                if (re.GetPayload()[1] == 0)
                {
                    Logger.LogEmptyInfo();
                    return true;
                }
                err = MapErrorCode(re.GetPayload()[1]);
                return false;
            }
        }
        catch { }
        // Reached on a null reply or any exception; err remains 0 here.
        Logger.LogEmptyWarning();
        return false;
    }

    /// <summary>
    /// 设备返回码转换为错误码
    /// </summary>
    internal static int MapErrorCode(byte code)
    {
        // Translates a device status byte into a resource text ID. Statuses 1 to 8 map in sequence
        // to 6199 to 6206, and 9 maps to 6224; 0 and any other value give 0, which callers treat
        // as no message. The same IDs fill ErrorMessages at indexes 1 to 9, so ErrorMessages[code]
        // gives the same text as ResourceText.GetText(MapErrorCode(code)) for codes 1 to 9.
        int err = 0;
        switch (code)
        {
            case 1:
                err = 6199;
                break;
            case 2:
                err = 6200;
                break;
            case 3:
                err = 6201;
                break;
            case 4:
                err = 6202;
                break;
            case 5:
                err = 6203;
                break;
            case 6:
                err = 6204;
                break;
            case 7:
                err = 6205;
                break;
            case 8:
                err = 6206;
                break;
            case 9:
                err = 6224;
                break;
        }
        return err;
    }

    /// <summary>
    /// 离开操作状态
    /// </summary>
    internal static bool LeaveMode(byte protocol)
    {
        // Returns the device to Idle with MessageOwner.None and the given protocol byte. The
        // device error code is discarded, so callers learn only success or failure.
        try
        {
            int err = 0;
            if (RequestMode(CommandCode.Idle, MessageOwner.None, out err, protocol))
            {
                return true;
            }
        }
        catch { }
        return false;
    }

    /// <summary>
    /// Same Idle request as LeaveMode, but under the caller's owner and with protocol 10.
    /// </summary>
    internal static bool ReturnToIdle(MessageOwner opmode)
    {
        try
        {
            int err = 0;
            if (RequestMode(CommandCode.Idle, opmode, out err, 10))
            {
                return true;
            }
        }
        catch { }
        return false;
    }

    /// <summary>
    /// 读取设备序列号
    /// </summary>
    internal static string ReadDeviceSerial()
    {
        // Sends the ReadSerial frame straight through Radio rather than Exchange. An absent reply
        // therefore reaches Frame.ParseFrame as null, and any resulting exception ends in the
        // empty-string return.
        try
        {
            byte[] data = new byte[4];
            byte[] sendData = Frame.BuildFrame(FrameCommand.ReadSerial, MessageOwner.None, data, 10, 14);
            Radio.Send(sendData);
            Radio.WaitForReply();
            byte[] recData = Radio.ReceivedData;
            Frame parse = Frame.ParseFrame(recData);
            if (parse != null)
            {
                string serial = string.Empty;
                // The serial is built from the first six payload bytes, each rendered with a
                // resource format string; a payload shorter than six bytes throws, which yields
                // the empty string.
                for (int i = 0; i < 6; i++)
                {
                    serial += string.Format(ResourceStrings.Resolve(323521906), parse.GetPayload()[i]);
                }
                // TrimEnd removes every trailing '-' character from the joined text.
                serial = serial.TrimEnd(new char[] { '-' });
                return serial;
            }
        }
        catch { }
        return string.Empty;
    }

    /// <summary>
    /// Reports true for any code; the argument does not change the result.
    /// </summary>
    internal static bool CanSend(int code)
    {
        return true;
    }

    /// <summary>
    /// 读取指定命令的数据包数量
    /// </summary>
    internal static int ReadPacketCount(int code, MessageOwner opmode)
    {
        // Asks how many packets the given code spans, using a 12-byte Read payload with the code
        // in byte 0 and 6 in byte 1. Only a reply with sequence 131 and status 3 in payload byte 1
        // counts, and its payload byte 2 is the count, so the count is at most 255. Anything else
        // yields -1, which makes ReadDevice's packet loop run zero times for that code.
        byte[] data = new byte[12];
        data[0] = (byte)code;
        data[1] = 6;
        byte[] sendData = Frame.BuildFrame(FrameCommand.Read, opmode, data, 10, 14);
        Frame re = Exchange(sendData);
        if (re != null && re.GetSequence() == 131 && re.GetPayload()[1] == 3)
        {
            return re.GetPayload()[2];
        }
        return -1;
    }

    /// <summary>
    /// 发送报文并等待应答
    /// </summary>
    internal static Frame Exchange(byte[] data)
    {
        // Sends a complete frame, blocks in Radio.WaitForReply and parses whatever arrived. No
        // data returns null, and the result of Frame.ParseFrame is passed on as is, so callers
        // treat null as a failed exchange.
        Radio.Send(data);
        Radio.WaitForReply();
        byte[] recData = Radio.ReceivedData;
        if (recData != null)
        {
            return Frame.ParseFrame(recData);
        }
        return null;
    }

    /// <summary>
    /// Transmits the Cancel byte over the ProUSB link, then reads the answer as a frame through
    /// Radio in IsReplyOk; both steps must succeed.
    /// </summary>
    internal static bool SendCancel(ProUSB usb)
    {
        try
        {
            if (usb.Transmit(CancelCommand) && IsReplyOk())
            {
                return true;
            }
        }
        catch { }
        return false;
    }

    /// <summary>
    /// The last byte of data must already equal ComputeChecksum(data) before anything is sent. The
    /// buffer then goes through SendData with encryption, and a framed reply with Reserved 0 is
    /// required.
    /// </summary>
    internal static bool WriteChecked(ref byte[] data, ProUSB usb)
    {
        try
        {
            int length = data.Length;
            if (data[length - 1] == ComputeChecksum(data))
            {
                if (SendData(data, true) && IsReplyOk())
                {
                    return true;
                }
            }
        }
        catch { }
        return false;
    }

    /// <summary>
    /// Convenience overload that reads at the given address with offset 0.
    /// </summary>
    internal static bool ReadBlock(ref byte[] data, int address, ProUSB usb)
    {
        return ReadBlock(ref data, address, 0, usb);
    }

    /// <summary>
    /// Reads length bytes from a device address over the ProUSB link. The request is encrypted, the
    /// reply is decrypted, and a trailing checksum guards the reply; the size of the caller's array
    /// sets the length.
    /// </summary>
    internal static bool ReadBlock(ref byte[] data, int address, int offset, ProUSB usb)
    {
        try
        {
            // The read command is four bytes: a fixed first byte, the address split across bytes 1
            // and 2, and the wanted length in byte 3, which must fit in one byte.
            int length = data.Length;
            byte[] command = new byte[4];
            command[0] = 82;
            // Example: address 0x123 gives byte 1 = 0x12 and byte 2 = 0x30 plus offset, so an
            // offset from 0 to 15 fills the low four bits that the shift leaves free.
            command[1] = (byte)(address >> 4 & 255);
            command[2] = (byte)((address << 4 & 255) + offset);
            command[3] = (byte)length;
            if (ProUSB.Validation(usb))
            {
                byte[] readData;
                // The decrypted reply must hold exactly length + 5 bytes: four leading bytes, the
                // data, and a trailing checksum byte that is checked with ComputeChecksum.
                if (SendData(command, true) && ReceiveData(usb, length + 5, true, out readData)
                    && readData[readData.Length - 1] == ComputeChecksum(readData))
                {
                    // Only the data part, starting at index 4, is copied into the caller's array.
                    Array.Copy(readData, 4, data, 0, length);
                    return true;
                }
            }
        }
        catch { }
        return false;
    }

    /// <summary>
    /// Requests header number index + 1, so index 0 is sent as 1. The eight reply bytes are copied
    /// into data before the Ack is sent.
    /// </summary>
    internal static bool ReadHeader(byte[] data, int index, ProUSB usb)
    {
        try
        {
            byte[] command = new byte[2];
            command[0] = 16;
            command[1] = (byte)(index + 1);
            if (ProUSB.Validation(usb))
            {
                byte[] response = null;
                if (usb.Transmit(command) && usb.Receive(ref response, 8))
                {
                    Array.Copy(response, data, 8);
                    // The Ack goes out only after the header has arrived, and the device then
                    // answers with one more byte.
                    if (!usb.Transmit(AckCommand))
                    {
                        return false;
                    }
                    if (usb.Receive(ref response, 1))
                    {
                        // Either 6 or 21 in that final byte counts as success; any other byte
                        // fails.
                        if (response[0] == 6 || response[0] == 21)
                        {
                            return true;
                        }
                    }
                }
            }
        }
        catch { }
        return false;
    }

    /// <summary>
    /// Transmits a raw buffer over a validated ProUSB link and requires a framed reply with
    /// Reserved 0 from Radio.
    /// </summary>
    internal static bool TransmitFrame(byte[] data, ProUSB usb)
    {
        try
        {
            if (ProUSB.Validation(usb) && usb.Transmit(data) && IsReplyOk())
            {
                return true;
            }
        }
        catch { }
        return false;
    }

    /// <summary>
    /// Same steps as TransmitFrame: validate the link, transmit the raw bytes, then check the
    /// framed reply.
    /// </summary>
    internal static bool TransmitData(byte[] data, ProUSB usb)
    {
        try
        {
            if (ProUSB.Validation(usb) && usb.Transmit(data) && IsReplyOk())
            {
                return true;
            }
        }
        catch { }
        return false;
    }

    /// <summary>
    /// Returns the single byte the device sends back, 0 to 255, but only after an Ack is sent and a
    /// framed reply with Reserved 0 arrives; every failure gives -1.
    /// </summary>
    internal static int TransmitAndReadByte(byte[] data, ProUSB usb)
    {
        try
        {
            byte[] response = null;
            if (ProUSB.Validation(usb) && usb.Transmit(data) && usb.Receive(ref response, 1))
            {
                int value = response[0];
                if (!usb.Transmit(AckCommand))
                {
                    return -1;
                }
                if (IsReplyOk())
                {
                    return value;
                }
            }
        }
        catch { }
        return -1;
    }

    /// <summary>
    /// 检查设备型号
    /// 返回设备信息
    /// </summary>
    internal static DeviceProfile ReadSessionFile(ProUSB usb)
    {
        // Sends an encrypted Enquiry envelope built from ControlChars.Enquiry() and the two data
        // bytes 1 and 0, then decrypts the reply. The device information sits in the BlockSize
        // bytes starting at offset 8 of that reply.
        try
        {
            byte[] sendData;
            byte[] data = new byte[2];
            data[0] = 0x01;

            sendData = FrameBuilder.BuildEnvelope(ControlChars.Enquiry(), data);

            Logger.LogLine(ResourceStrings.Resolve(323549975));

            if (SendData(sendData, true))
            {
                byte[] version;
                DeviceProfile reTemp;
                if (ReceiveReply(usb, true, out version))
                {
                    Logger.LogEmptyInfo();
                    byte[] model = new byte[BlockSize];
                    // A reply shorter than 8 + BlockSize bytes, such as a single control byte,
                    // makes this copy throw, and the method then returns null.
                    Array.Copy(version, 8, model, 0, BlockSize);

                    // When the block decodes as device information it is returned directly;
                    // otherwise a fallback profile is built.
                    if (PacketDecoder.TryReadDeviceInfo(model, out reTemp))
                    {
                        return reTemp;
                    }
                    else
                    {
                        // The fallback node takes the first eight bytes of the block as its
                        // version text and fills every other field with fixed defaults and
                        // resource texts.
                        string vString = Encoding.ASCII.GetString(model, 0, 8);
                        UsbDeviceNode node = new UsbDeviceNode(ChannelDirectory.CreateDeviceInfo(), ResourceStrings.Resolve(323522240), vString, ResourceStrings.Resolve(323522240), new ChannelTone[] { ToneFactory.CreateDefault() }, true, new FunctionEntry[] { CodeTable.Primary, CodeTable.Secondary, CodeTable.Tertiary }, null, false, true, true, false, false, string.Empty);
                        ByteConverter.ToUInt16(model, 8);
                        ByteConverter.ToUInt16(model, 10);
                        reTemp = new DeviceProfile(node);
                        return reTemp;
                    }
                }
            }
        }
        catch { }
        return null;
    }

    /// <summary>
    /// 返回设备信息
    /// </summary>
    internal static DeviceProfile ReadSessionFileAlt(ProUSB usb)
    {
        // Performs the same Enquiry exchange and decoding as ReadSessionFile, step for step, so a
        // change to one usually belongs in the other too.
        try
        {
            byte[] sendData;
            byte[] data = new byte[2];
            data[0] = 0x01;

            sendData = FrameBuilder.BuildEnvelope(ControlChars.Enquiry(), data);

            Logger.LogLine(ResourceStrings.Resolve(323549975));

            if (SendData(sendData, true))
            {
                byte[] version;
                DeviceProfile reTemp;
                if (ReceiveReply(usb, true, out version))
                {
                    Logger.LogEmptyInfo();
                    byte[] model = new byte[BlockSize];
                    Array.Copy(version, 8, model, 0, BlockSize);

                    if (PacketDecoder.TryReadDeviceInfo(model, out reTemp))
                    {
                        return reTemp;
                    }
                    else
                    {
                        // As in ReadSessionFile, the fallback profile uses the first eight block
                        // bytes as its version text.
                        string vString = Encoding.ASCII.GetString(model, 0, 8);
                        UsbDeviceNode node = new UsbDeviceNode(ChannelDirectory.CreateDeviceInfo(), ResourceStrings.Resolve(323522240), vString, ResourceStrings.Resolve(323522240), new ChannelTone[] { ToneFactory.CreateDefault() }, true, new FunctionEntry[] { CodeTable.Primary, CodeTable.Secondary, CodeTable.Tertiary }, null, false, true, true, false, false, string.Empty);
                        ByteConverter.ToUInt16(model, 8);
                        ByteConverter.ToUInt16(model, 10);
                        reTemp = new DeviceProfile(node);
                        return reTemp;
                    }
                }
            }
        }
        catch { }
        return null;
    }

    /// <summary>
    /// 设备是否支持读取指定命令
    /// </summary>
    private static bool IsCommandSupported(ViewFactory readData, int type)
    {
        // Identity and version codes are always readable. Every other code is matched against the
        // encoder codes in this order and answered by the device provider's feature for it, and
        // the first match decides.
        if (type == readData.GetEncoder().IdentityCode() || type == readData.GetEncoder().VersionCode())
        {
            return true;
        }
        if (type == readData.GetEncoder().StatusCode())
        {
            return readData.GetDeviceProvider().GetFeatures().CanReadStatus();
        }
        if (type == readData.GetEncoder().TableCode())
        {
            return readData.GetDeviceProvider().GetFeatures().CanReadTable();
        }
        if (type == readData.GetEncoder().AuxiliaryCode())
        {
            return readData.GetDeviceProvider().GetFeatures().CanReadAuxiliary();
        }
        if (type == readData.GetEncoder().SettingsCode())
        {
            return readData.GetDeviceProvider().GetFeatures().CanReadSettings();
        }
        if (type == readData.GetEncoder().DirectoryCode())
        {
            return readData.GetDeviceProvider().GetFeatures().CanReadDirectory();
        }
        if (type == readData.GetEncoder().ExtendedCode())
        {
            return readData.GetDeviceProvider().GetFeatures().CanReadExtended();
        }
        if (type == readData.GetEncoder().PositionCode())
        {
            return readData.GetDeviceProvider().GetFeatures().HasPosition();
        }
        // The reset, mode and three encryption codes are all answered by HasEncryption, so one
        // flag enables all five reads.
        if (type == readData.GetEncoder().ResetCode())
        {
            return readData.GetDeviceProvider().GetFeatures().HasEncryption();
        }
        if (type == readData.GetEncoder().ClearBlockCode())
        {
            return readData.GetDeviceProvider().GetFeatures().CanReadClearBlock();
        }
        if (type == readData.GetEncoder().ReservedCode())
        {
            return readData.GetDeviceProvider().GetFeatures().CanReadReserved();
        }
        if (type == readData.GetEncoder().AppendixCode())
        {
            return readData.GetDeviceProvider().GetFeatures().CanReadAppendix();
        }
        if (type == readData.GetEncoder().ChannelCode())
        {
            return readData.GetDeviceProvider().GetFeatures().HasChannels();
        }
        if (type == readData.GetEncoder().ZoneCode())
        {
            return readData.GetDeviceProvider().GetFeatures().HasZones();
        }
        if (type == readData.GetEncoder().SessionCode())
        {
            return readData.GetDeviceProvider().GetFeatures().HasSession();
        }
        if (type == readData.GetEncoder().TimeCode())
        {
            return readData.GetDeviceProvider().GetFeatures().HasTime();
        }
        if (type == readData.GetEncoder().ModeCode())
        {
            return readData.GetDeviceProvider().GetFeatures().HasEncryption();
        }
        if (type == readData.GetEncoder().EncryptCodeA())
        {
            return readData.GetDeviceProvider().GetFeatures().HasEncryption();
        }
        if (type == readData.GetEncoder().EncryptCodeC())
        {
            return readData.GetDeviceProvider().GetFeatures().HasEncryption();
        }
        if (type == readData.GetEncoder().EncryptCodeB())
        {
            return readData.GetDeviceProvider().GetFeatures().HasEncryption();
        }
        if (type == readData.GetEncoder().LargeBlockCode())
        {
            return readData.GetDeviceProvider().GetFeatures().CanReadLargeBlock();
        }
        if (type == readData.GetEncoder().TailCode())
        {
            return readData.GetDeviceProvider().GetFeatures().CanReadTail();
        }
        // The two binding codes depend on whether the provider's source or sink object is enabled,
        // and the channel list and entry codes both use GetEnabledFlags.
        if (type == readData.GetEncoder().BindingCode())
        {
            return readData.GetDeviceProvider().CreateSource().IsEnabled();
        }
        if (type == readData.GetEncoder().BindingAltCode())
        {
            return readData.GetDeviceProvider().CreateSink().IsEnabled();
        }
        if (type == readData.GetEncoder().ChannelListCode())
        {
            return readData.GetDeviceProvider().GetEnabledFlags().IsEnabled();
        }
        if (type == readData.GetEncoder().EntryCode())
        {
            return readData.GetDeviceProvider().GetEnabledFlags().IsEnabled();
        }
        // A code that matches none of the encoder codes is reported as unsupported.
        return type == readData.GetEncoder().OptionalCode() && readData.GetDeviceProvider().GetFeatures().CanReadOptional();
    }

    /// <summary>
    /// 读取设备的全部参数
    /// </summary>
    public static bool ReadDevice(Form f, ViewFactory device, Dispatcher reader)
    {
        // Reads every supported block inside the Query mode, trying codes 1 through LastCode in
        // ascending order. ApplyResponse decodes each reply that carries data into reader, and
        // reader is bound to device once the serial has been read. The result is true only if the
        // final LeaveMode also succeeds.
        string.Format(ResourceStrings.Resolve(323522248),
            reader.GetProfile().GetOwner().GetSerialNumber(),
            reader.GetProfile().GetRange().ToString(),
            reader.GetProfile().GetVersion().ToString());
        Logger.LogLine(ResourceStrings.Resolve(323522199));
        int userdata = 0;
        Frame re;
        // userdata receives the mapped device error text ID when the mode request is refused, and
        // 0 when no reply came.
        if (EnterReadMode(MessageOwner.Read, out userdata))
        {
            byte[] sendData;
            byte[] data;
            byte[] frameData;
            for (int cmd = 1; cmd <= device.GetEncoder().LastCode(); cmd++)
            {
                if (IsCommandSupported(device, cmd))
                {
                    int resendNum = 1;
                    // These codes can span several packets, so their count is first asked from the
                    // device; every other supported code is read as one packet.
                    if (cmd == device.GetEncoder().DirectoryCode()
                        || (cmd == device.GetEncoder().ExtendedCode()
                            || cmd == device.GetEncoder().EncryptCodeA()
                            || cmd == device.GetEncoder().EncryptCodeC()
                            || cmd == device.GetEncoder().EncryptCodeB()
                            || cmd == device.GetEncoder().TailCode()
                            || cmd == device.GetEncoder().LargeBlockCode()
                            || cmd == device.GetEncoder().ClearBlockCode()
                            || cmd == device.GetEncoder().ChannelListCode()
                            || cmd == device.GetEncoder().EntryCode()))
                    {
                        // A count of -1 from ReadPacketCount leaves the inner loop empty, so that
                        // code is skipped without an error.
                        resendNum = ReadPacketCount(cmd, MessageOwner.Read);
                    }
                    for (int i = 0; i < resendNum; i++)
                    {
                        // The packet index goes into the payload at offset 6, after the code in
                        // byte 0 and request type 4 in byte 1.
                        byte[] ondbyte = ByteConverter.ToBytes((short)i);
                        data = new byte[12];
                        data[0] = (byte)cmd;
                        data[1] = 4;
                        // sendData refers to the same array as data, not to a copy.
                        sendData = data;
                        ondbyte.CopyTo(sendData, 6);

                        frameData = Frame.BuildFrame(FrameCommand.Read, MessageOwner.Read, sendData, 10, 14);
                        re = Exchange(frameData);
                        if (re != null)
                        {
                            // Status 1 in payload byte 1 marks a data reply, and other statuses
                            // are passed over quietly. A payload of 8 bytes or fewer holds no
                            // value, since ApplyResponse reads values from offset 8.
                            if (re.GetPayload()[1] == 1)
                            {
                                Logger.LogLine(string.Format(ResourceStrings.Resolve(323522213), cmd, re.GetPayload().Length));
                                if (re.GetPayload().Length > 8)
                                {
                                    ApplyResponse(re, reader);
                                }
                            }
                        }
                        else
                        {
                            // A null reply aborts the whole read: a message box is shown, the mode
                            // is left and false is returned.
                            MessageBox.Show(ResourceStrings.Resolve(323522237));
                            LeaveMode(10);
                            return false;
                        }
                    }
                }
            }
            // The serial is read after all blocks and becomes the profile title before the reader
            // is bound.
            string NewHardware = ReadDeviceSerial();
            reader.GetProfile().SetTitle(NewHardware);
            device.Bind(reader);
        }
        else
        {
            // Only a nonzero code has a text to show; the Idle request is sent in both cases.
            if (userdata != 0)
            {
                Dialogs.ShowMessage(f, ResourceText.GetText(userdata));
            }
            LeaveMode(10);
            return false;
        }
        if (LeaveMode(10))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 发送空报文
    /// </summary>
    private static bool SendEmptyFrame(ProUSB usb)
    {
        // Builds the empty Enquiry frame and passes it through SendData with encryption; the
        // result is whatever SendData reports.
        try
        {
            byte[] data = FrameBuilder.BuildEmptyFrame(ControlChars.Enquiry());
            if (SendData(data, true))
            {
                return true;
            }
        }
        catch { }
        return false;
    }

    /// <summary>
    /// 解析设备返回的参数数据
    /// </summary>
    public static bool ApplyResponse(Frame response, Dispatcher currentReader)
    {
        // The payload holds the code in byte 0, the value length as an unsigned 16-bit number in
        // bytes 4 and 5, and the value bytes from offset 8. Example: a length of 20 needs a
        // payload of at least 28 bytes. A shorter payload makes the copy throw, and this method
        // has no handler for it.
        IEncoder md = currentReader.GetOwner().GetEncoder();

        byte code = response.GetPayload()[0];
        ushort length = ByteConverter.ToUInt16(response.GetPayload(), 4);
        byte[] value = new byte[length];
        Array.Copy(response.GetPayload(), 8, value, 0, length);

        Logger.LogLine(string.Format(ResourceStrings.Resolve(323522124), code));
        // Codes 1 and 2 are compared as fixed numbers before any encoder code, so here they are
        // always handled as device information and name.
        if (code == 1)
        {
            DeviceProfile meta;
            if (PacketDecoder.TryReadDeviceInfo(value, out meta))
            {
                currentReader.SetProfile(meta);
                return true;
            }
            return false;
        }
        if (code == 2)
        {
            // The name occupies 16 bytes. '?' is trimmed from both ends first and NUL after, so
            // ABC\0\0 becomes ABC, but ABC?\0 keeps its '?' as ABC?. Text that fails TextValidator
            // becomes an empty name.
            byte[] workFlow = new byte[16];
            Array.Copy(value, 0, workFlow, 0, 16);
            string flowStr = Encoding.ASCII.GetString(workFlow);
            string flow = flowStr.Trim(new char[] { '?' }).Trim(new char[] { '\0' });
            if (!TextValidator.IsValid(flow))
            {
                flow = string.Empty;
            }
            currentReader.GetProfile().SetName(flow);
            return true;
        }
        // Each remaining code goes to the PacketDecoder routine for its block, with the block
        // version taken from the encoder md. A decoder that rejects the value makes the whole call
        // return false.
        if (code == currentReader.GetOwner().GetEncoder().StatusCode())
        {
            if (!PacketDecoder.ParseStatusByVersion(md.StatusVersion(), value, currentReader.GetItemRecord(), currentReader.GetSettings()))
            {
                return false;
            }
        }
        else if (code == currentReader.GetOwner().GetEncoder().TableCode())
        {
            if (!PacketDecoder.ParseChannelsByVersion(md.TableVersion(), value, currentReader.GetHandlerEntry()))
            {
                return false;
            }
        }
        else if (code == currentReader.GetOwner().GetEncoder().SettingsCode())
        {
            if (!PacketDecoder.ParseSettingsByVersion(md.SettingsVersion(), value, currentReader.GetSettings()))
            {
                return false;
            }
        }
        else if (code == currentReader.GetOwner().GetEncoder().PositionCode())
        {
            if (!PacketDecoder.ParseCalibrationByVersion(md.PositionVersion(), value, currentReader.GetCalibration()))
            {
                return false;
            }
        }
        else if (code == currentReader.GetOwner().GetEncoder().ChannelCode())
        {
            if (!PacketDecoder.ParseLabelsByVersion(md.ChannelVersion(), value, currentReader.GetChannelRecord()))
            {
                return false;
            }
        }
        else if (code == currentReader.GetOwner().GetEncoder().ZoneCode())
        {
            if (!PacketDecoder.ParseTextByVersion(md.ZoneVersion(), value, currentReader.GetServerOptions()))
            {
                return false;
            }
        }
        else if (code == currentReader.GetOwner().GetEncoder().TimeCode())
        {
            if (!PacketDecoder.ParseRangeLimits(md.TimeVersion(), value, currentReader.GetLayoutRules()))
            {
                return false;
            }
        }
        else if (code == currentReader.GetOwner().GetEncoder().ModeCode())
        {
            Logger.LogLine(string.Format(ResourceStrings.Resolve(323522137), code));
            if (!PacketDecoder.ParseDeviceCode(md.ModeVersion(), value, currentReader.GetDeviceCode()))
            {
                return false;
            }
        }
        else if (code == currentReader.GetOwner().GetEncoder().EncryptCodeA())
        {
            Logger.LogLine(ResourceStrings.Resolve(323522055));
            if (!PacketDecoder.ParseEncryptDataA(md.EncryptVersionA(), value, currentReader.GetEncryptData()))
            {
                return false;
            }
        }
        else if (code == currentReader.GetOwner().GetEncoder().EncryptCodeB())
        {
            Logger.LogLine(ResourceStrings.Resolve(323522066));
            if (!PacketDecoder.ParseEncryptDataB(md.EncryptVersionB(), value, currentReader.GetEncryptDataB()))
            {
                return false;
            }
        }
        else if (code == currentReader.GetOwner().GetEncoder().EncryptCodeC())
        {
            Logger.LogLine(ResourceStrings.Resolve(323522094));
            if (!PacketDecoder.ParseEncryptDataC(md.EncryptVersionC(), value, currentReader.GetEncryptDataC()))
            {
                return false;
            }
        }
        else if (code != currentReader.GetOwner().GetEncoder().TailCode() && code != currentReader.GetOwner().GetEncoder().LargeBlockCode())
        {
            // Tail and large-block codes never reach this part and are accepted without decoding;
            // a code that matches no branch at all also returns true.
            if (code == currentReader.GetOwner().GetEncoder().BindingCode())
            {
                if (!PacketDecoder.ParseGroupA(value, currentReader.GetBindings()))
                {
                    return false;
                }
            }
            else if (code == currentReader.GetOwner().GetEncoder().BindingAltCode())
            {
                if (!PacketDecoder.ParseGroupB(value, currentReader.GetBindingsAlt()))
                {
                    return false;
                }
            }
            else if (code == currentReader.GetOwner().GetEncoder().ChannelListCode())
            {
                if (!PacketDecoder.ParseSignalsByVersion(md.ChannelListVersion(), value, currentReader.GetUserBindings(), currentReader.GetSignalList()))
                {
                    return false;
                }
            }
            else if (code == currentReader.GetOwner().GetEncoder().EntryCode())
            {
                if (!PacketDecoder.ParseSignalListByVersion(md.EntryVersion(), value, currentReader.GetSignalList()))
                {
                    return false;
                }
            }
            else if (code == currentReader.GetOwner().GetEncoder().SessionCode() && !PacketDecoder.ParseSessionBlock(md.SessionVersion(), value, currentReader.GetSessionOptions()))
            {
                // The session branch returns false only when the code matches and its decoder
                // fails; a successful decode falls through to true.
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// 向设备发送单个文件
    /// </summary>
    public static bool SendFile(Form f, byte cardReaderType, CommandCode valMethod, FileInfo image)
    {
        // Before the mode request, the session key is reset to the one derived from an empty
        // password. The card reader type doubles as the protocol byte of every frame in this
        // transfer, including the final LeaveMode.
        SetSessionKey(string.Empty);
        int max;
        if (EnterMode(valMethod, MessageOwner.None, cardReaderType, out max))
        {
            using (FileStream fs = new FileStream(image.FullName, FileMode.OpenOrCreate, FileAccess.Read))
            {
                // The whole file is sent as a header with its name and size, followed by chunks of
                // at most 128 bytes, each tagged with its byte offset.
                int fileSize = (int)fs.Length;
                if (!SendFileHeader(f, image.Name, fileSize, cardReaderType))
                {
                    return false;
                }

                byte[] sendData = new byte[128];
                int offset = 0;
                int startLen;
                // The loop runs at least once, so an empty file still sends one zero-length chunk.
                // Example: a 300-byte file goes out as 128 bytes at 0, 128 at 128 and 44 at 256.
                do
                {
                    startLen = fs.Read(sendData, 0, 128);
                    if (!SendFileChunk(f, startLen, offset, sendData, cardReaderType))
                    {
                        // A failed header or chunk returns false at once; LeaveMode is reached
                        // only after the last chunk.
                        return false;
                    }
                    offset += startLen;
                } while (offset < fileSize);
            }
            LeaveMode(cardReaderType);
            return true;
        }

        // max carries the mapped device error text ID from EnterMode; 0 means no reply, so nothing
        // is shown.
        if (max != 0)
        {
            Dialogs.ShowMessage(f, ResourceText.GetText(max));
        }
        return false;
    }

    /// <summary>
    /// Success is a reply whose Reserved field is 0. Otherwise the device status in payload byte 1
    /// picks the text from ErrorMessages, which has entries only for 0 to 9, so a larger status
    /// makes the lookup throw.
    /// </summary>
    private static bool SendAndCheck(Form f, byte[] data)
    {
        Frame result = Exchange(data);
        if (result != null)
        {
            if (result.GetReserved() == 0)
            {
                return true;
            }
            Dialogs.ShowMessage(f, string.Format(ResourceStrings.Resolve(323522106), ResourceText.GetText(6210), ErrorMessages[(int)result.GetPayload()[1]]));
        }
        return false;
    }

    /// <summary>
    /// Differs from SendAndCheck only in its success test, which reads payload byte 2, while the
    /// message still takes its status from byte 1.
    /// </summary>
    private static bool SendAndCheckStatus(Form f, byte[] data)
    {
        Frame result = Exchange(data);
        if (result != null)
        {
            if (result.GetPayload()[2] == 0)
            {
                return true;
            }
            Dialogs.ShowMessage(f, string.Format(ResourceStrings.Resolve(323522106), ResourceText.GetText(6210), ErrorMessages[(int)result.GetPayload()[1]]));
        }
        return false;
    }

    /// <summary>
    /// Builds the 36-byte file header and sends it as a FileHeader frame under MessageOwner.Write,
    /// while the chunks go out with MessageOwner.None.
    /// </summary>
    private static bool SendFileHeader(Form f, string FileName, int fileSize, byte protocol)
    {
        //36字节文件名
        byte[] sendData = new byte[36];
        // The name bytes start at offset 0 and must fit in 32 bytes. Names of 33 to 36 bytes are
        // partly overwritten by the size written at offset 32, and more than 36 bytes makes CopyTo
        // throw.
        byte[] defaultByte = ByteConverter.GetStringBytes(FileName);
        defaultByte.CopyTo(sendData, 0);
        //文件长度
        defaultByte = ByteConverter.ToBytes(fileSize);
        defaultByte.CopyTo(sendData, 32);
        byte[] data = Frame.BuildFrame(FrameCommand.FileHeader, MessageOwner.Write, sendData, protocol, 14);
        if (SendAndCheck(f, data))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Sends one chunk as a FileData frame. The payload holds the length as a 16-bit value at 0,
    /// the byte offset at 4 and the file bytes from 8. Example: the last 44 bytes at offset 256
    /// give a 52-byte payload.
    /// </summary>
    private static bool SendFileChunk(Form f, int length, int offset, byte[] fileData, byte protocol)
    {
        byte[] defaultByte;
        byte[] sendData = new byte[length + 8];
        defaultByte = ByteConverter.ToBytes((short)length);
        defaultByte.CopyTo(sendData, 0);

        defaultByte = ByteConverter.ToBytes(offset);
        defaultByte.CopyTo(sendData, 4);

        // Only the first length bytes of the shared 128-byte buffer are copied, so leftover bytes
        // from an earlier, longer read never go out.
        Array.Copy(fileData, 0, sendData, 8, length);
        byte[] data = Frame.BuildFrame(FrameCommand.FileData, MessageOwner.None, sendData, protocol, 14);

        if (SendAndCheck(f, data))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 从设备读取参数并保存到备份文件
    /// </summary>
    public static bool ImportDevice(Form f, BackgroundWorker o, string devicePsd, string loadPath, UsbDeviceNode device)
    {
        // Backs up a device. The profile is read under the empty-password key, then the key
        // switches to devicePsd for the Backup mode. Every block is read into a new document,
        // per-item records are collected, and both go into an encrypted file at loadPath.
        DeviceProfile reTemp = null;

        MessageOwner opmode = MessageOwner.Read;
        byte protocol = 10;

        int err = 5638;

        SetSessionKey(string.Empty);

        //进入配置状态
        reTemp = ReadDeviceProfile(f, CommandCode.ReadParam, MessageOwner.None, out err);

        // ReadDeviceProfile returns null on a refused mode, a short or undecodable reply, or a
        // failed LicenseGuard check; err then holds a text ID or 0.
        if (reTemp != null)
        {
            Logger.LogLine(string.Format(ResourceStrings.Resolve(323522508), reTemp.GetOwner().ProductName));
            //设置读写密钥
            SetSessionKey(devicePsd);

            //进入备份模式
            if (RequestMode(CommandCode.Backup, opmode, out err, 10))
            {
                // The document and its dispatcher are built from the owner, range and coded item
                // of the profile just read, so ReadDevice decodes replies against this device's
                // encoder.
                ViewFactory param = ViewFactory.Create(reTemp.GetOwner(), reTemp.GetRange(), reTemp.GetCodedItem(), true);

                Dispatcher backItem = param.CreateDispatcher(
                    reTemp.GetOwner(),
                    reTemp.GetRange(),
                    reTemp.GetCodedItem());

                // ReadDevice ends by leaving its mode. BuildDeviceEntries then exchanges one
                // SendParameter frame per catalog item, and LeaveMode is sent again afterwards.
                if (!ReadDevice(f, param, backItem))
                {
                    return false;
                }
                List<BlockRecord> updateFile = BuildDeviceEntries();

                LeaveMode(protocol);
                // A null list means one of those exchanges got no reply, and no file is written.
                if (updateFile == null)
                {
                    return false;
                }

                DocumentStorage.SaveEncryptedFile(loadPath, param, updateFile);
                return true;
            }
            else
            {
                if (err != 0)
                {
                    Dialogs.ShowMessage(f, ResourceText.GetText(err));
                }
            }
        }
        else
        {
            if (err != 0)
            {
                Dialogs.ShowMessage(f, ResourceText.GetText(err));
            }
        }
        return false;
    }

    /// <summary>
    /// 将备份文件写入设备
    /// </summary>
    public static bool UpdateDevice(Form f, BackgroundWorker o, string devicePsd, string loadPath, UsbDeviceNode usbInfo)
    {
        // Restores a backup. It loads the document and its block records from loadPath, sets the
        // key from devicePsd and enters the Update mode. RunStepsForDevice then writes all blocks
        // without leaving, SendEntry sends each record, and the mode is left last.
        byte protocol = 10;

        int err = 6217;//设备升级错误

        ViewFactory updateData;
        IList<BlockRecord> updateList;

        //装载数据
        updateData = DocumentStorage.LoadEncryptedFile(loadPath, out updateList);

        //设置操作密钥
        SetSessionKey(devicePsd);

        //进入升级状态
        if (EnterUpdateMode(CommandCode.Update, MessageOwner.Write, protocol, out err))
        {
            //开始提交参数
            if (!RunStepsForDevice(f, updateData, updateData.GetDispatcher().GetProfile(), out err, false))
            {
                // RunStepsForDevice requests the WriteParam mode itself, so the block writes
                // follow a second mode request; a failure returns without leaving the mode.
                Logger.LogLine(ResourceStrings.Resolve(323522522));
                return false;
            }

            // Records go out in the order the file stored them, and the first one refused ends the
            // update.
            foreach (BlockRecord rfPackage in updateList)
            {
                if (!SendEntry(f, rfPackage, protocol))
                {
                    Logger.LogLine(ResourceStrings.Resolve(323522550));
                    return false;
                }
            }
        }
        else
        {
            if (err != 0)
            {
                Dialogs.ShowMessage(f, ResourceText.GetText(err));
            }
            return false;
        }

        //离开升级状态
        if (!LeaveMode(protocol))
        {
            Logger.LogLine(ResourceStrings.Resolve(323522434));
            return false;
        }
        Logger.LogLine(ResourceStrings.Resolve(323522463));
        return true;
    }

    /// <summary>
    /// Builds one BlockRecord per item of the parameter catalog and queries the device for each
    /// through ExchangeEntry. It returns the list, or null as soon as any query gets no reply.
    /// </summary>
    public static List<BlockRecord> BuildDeviceEntries()
    {
        int i, j, k;
        List<BlockRecord> RfParmarJg = new List<BlockRecord>();
        IList<ParameterGroup> RfRegion = ParameterCatalog.BuildParameterCatalog(null);
        for (i = 0; i < RfRegion.Count; i++)
        {
            for (j = 0; j < RfRegion[i].Items.Count; j++)
            {
                BlockRecord package = new BlockRecord();

                // Major is 1 for a single-level item and NumberOfLevel + 1 otherwise, so a
                // three-level item gets 4.
                if (RfRegion[i].Items[j].NumberOfLevel == 1)
                {
                    package.Major = 0x01;
                }
                else
                {
                    package.Major = (byte)(RfRegion[i].Items[j].NumberOfLevel + 1);
                }
                // Each pass writes the same Minor, Patch, Build and payload values, and
                // single-level items stop after the first pass, so the record ends the same as
                // after one pass.
                for (k = 0; k < RfRegion[i].Items[j].NumberOfLevel + 1; k++)
                {
                    if (RfRegion[i].Items[j].NumberOfLevel == 1 && k > 0)
                    {
                        continue;
                    }
                    package.Minor = 4;
                    package.Patch = 2;
                    package.Build = (byte)RfRegion[i].Items[j].RfItemId;
                    package.Payload = new byte[8];
                    // Payload byte 0 is 0xFE. For a single-level item bytes 1 to 7 are 0xFF; for
                    // NumberOfLevel L, bytes 1 to L hold 0 to L-1 with 0xFF after them. Example: L
                    // = 3 gives FE 00 01 02 FF FF FF FF.
                    for (int index = 0; index < 8; index++)
                    {
                        if (index == 0)
                        {
                            package.Payload[index] = 0xFE;
                        }
                        else if (RfRegion[i].Items[j].NumberOfLevel == 1)
                        {
                            if (index < RfRegion[i].Items[j].NumberOfLevel)
                            {
                                package.Payload[index] = (byte)(index - 1);
                            }
                            else
                            {
                                package.Payload[index] = 0xff;
                            }
                        }
                        else
                        {
                            if (index < RfRegion[i].Items[j].NumberOfLevel + 1)
                            {
                                package.Payload[index] = (byte)(index - 1);
                            }
                            else
                            {
                                package.Payload[index] = 0xff;
                            }
                        }
                    }
                }
                package.Children = new List<DataFrame>();
                // Each query carries one all-zero child frame.
                DataFrame frame = new DataFrame();
                frame.Id = 0;
                frame.Offset = 0;
                frame.Count = 0;
                package.Children.Add(frame);
                ShortRecord? valResult = ExchangeEntry(null, package, 10);
                if (!valResult.HasValue)
                {
                    return null;
                }
                ShortRecord val = valResult.Value;
                // A nonzero Kind in the reply sets Minor to 3 and replaces the child list with the
                // items the device returned. Otherwise the record keeps Minor 4 and the zero
                // frame.
                if (val.Kind != 0)
                {
                    package.Minor = 3;
                    package.Children = val.Items;
                }

                // Records are added whether or not the device returned items.
                RfParmarJg.Add(package);
            }
        }
        return RfParmarJg;
    }

    /// <summary>
    /// 设置提供
    /// </summary>
    public static bool SendEntry(Form f, BlockRecord information, byte protocol)
    {
        // Encoder.ToImageBytes serializes the record, replacing the 12-byte array, and it is sent
        // as a SendParameter frame with protocol 10. Success is judged by payload byte 2 through
        // SendAndCheckStatus.
        byte[] sendData;
        byte[] contents = new byte[12];

        contents = Encoder.ToImageBytes(information);
        sendData = Frame.BuildFrame(FrameCommand.SendParameter, MessageOwner.None, contents, 10, 14);

        if (SendAndCheckStatus(f, sendData))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 检查提供
    /// 返回检查包
    /// </summary>
    public static ShortRecord? ExchangeEntry(Form f, BlockRecord information, byte mode)
    {
        // Sends the same SendParameter frame as SendEntry, but returns the reply payload decoded
        // by PacketDecoder.ParseRecordTable instead of a status, or null when no reply arrives.
        byte[] sendData;
        byte[] data;
        data = Encoder.ToImageBytes(information);
        sendData = Frame.BuildFrame(FrameCommand.SendParameter, MessageOwner.None, data, 10, 14);
        Frame ret = Exchange(sendData);
        if (ret != null)
        {
            return PacketDecoder.ParseRecordTable(ret.GetPayload());
        }
        return null;
    }

    /// <summary>
    /// Lays out a block command: command byte at 0, kind at 1, record count len at 2, per-record
    /// size data.Length / len at 4, bytes 6 and 7 zero, data from 8. Example: three 40-byte records
    /// give len 3, size 40 and a 128-byte command. A len of 0 throws on the division.
    /// </summary>
    public static byte[] BuildCommand(byte command, ParameterKind protocol, byte[] data, int len, int counter)
    {
        byte[] sendData = new byte[data.Length + 8];
        sendData[0] = command;
        sendData[1] = (byte)protocol;

        byte[] defaultByte = ByteConverter.ToBytes((short)len);
        defaultByte.CopyTo(sendData, 2);

        defaultByte = ByteConverter.ToBytes((short)(data.Length / len));
        defaultByte.CopyTo(sendData, 4);
        data.CopyTo(sendData, 8);
        return sendData;
    }

    /// <summary>
    /// Announces an appended block with a Validation-kind command for the code, carrying four zero
    /// bytes as one record. Every Append-kind write in this class sends this first for the same
    /// code.
    /// </summary>
    private static bool RequestBlock(byte code)
    {
        byte[] command = BuildCommand(code, ParameterKind.Validation, new byte[4], 1, 0);
        return SendWithRetry(command, false);
    }

    /// <summary>
    /// Parameter-kind writes like this one send the encoded block as one record with no
    /// announcement. Each gets a single attempt, since SendWithRetry is called with false.
    /// </summary>
    private static bool WriteStatus(ViewFactory document, ItemRecord rwPsd)
    {
        byte[] defaultByte = Encoder.ToVersionedBytes(document.GetEncoder().StatusVersion(), rwPsd, document.GetDispatcher().GetSettings(), true);
        byte[] data = BuildCommand(document.GetEncoder().StatusCode(), ParameterKind.Parameter, defaultByte, 1, 0);
        return SendWithRetry(data, false);
    }

    /// <summary>
    /// Encodes the handler table with the table version and the document, then sends it as one
    /// parameter record.
    /// </summary>
    private static bool WriteTable(ViewFactory document, HandlerEntry record)
    {
        byte[] defaultByte = Encoder.ToTableBytes(document.GetEncoder().TableVersion(), record, document);
        byte[] data = BuildCommand(document.GetEncoder().TableCode(), ParameterKind.Parameter, defaultByte, 1, 0);
        return SendWithRetry(data, false);
    }

    /// <summary>
    /// The reset block is four zero bytes sent as a parameter.
    /// </summary>
    private static bool WriteReset(ViewFactory document)
    {
        byte[] data, sendData = new byte[4];
        data = BuildCommand(document.GetEncoder().ResetCode(), ParameterKind.Parameter, sendData, 1, 0);
        if (!SendWithRetry(data, false))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// The clear block is 52 zero bytes, sent as an appended record after RequestBlock.
    /// </summary>
    private static bool WriteClearBlock(ViewFactory document)
    {
        byte[] data, sendData = new byte[52];
        data = BuildCommand(document.GetEncoder().ClearBlockCode(), ParameterKind.Append, sendData, 1, 0);
        if (RequestBlock(document.GetEncoder().ClearBlockCode()) && SendWithRetry(data, false))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// The extended information is encoded from the dispatcher and sent as one appended record
    /// after the announcement.
    /// </summary>
    private static bool WriteExtended(ViewFactory document)
    {
        byte[] defaultByte = Encoder.ToExtendedBytes(document.GetDispatcher().GetExtendedInfo());
        byte[] data = BuildCommand(document.GetEncoder().ExtendedCode(), ParameterKind.Append, defaultByte, 1, 0);
        if (RequestBlock(document.GetEncoder().ExtendedCode()))
        {
            if (SendWithRetry(data, false))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// The reserved block is 56 zero bytes, sent as a parameter without an announcement.
    /// </summary>
    private static bool WriteReserved(ViewFactory document)
    {
        byte[] sendData = new byte[56];
        byte[] data = BuildCommand(document.GetEncoder().ReservedCode(), ParameterKind.Parameter, sendData, 1, 0);
        if (SendWithRetry(data, false))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// The appendix block is 44 zero bytes, sent as an appended record after RequestBlock.
    /// </summary>
    private static bool WriteAppendix(ViewFactory document)
    {
        byte[] sendData = new byte[44];
        byte[] data = BuildCommand(document.GetEncoder().AppendixCode(), ParameterKind.Append, sendData, 1, 0);
        if (RequestBlock(document.GetEncoder().AppendixCode()) && SendWithRetry(data, false))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// The large block is 236 zero bytes, sent as an appended record after RequestBlock.
    /// </summary>
    private static bool WriteLargeBlock(ViewFactory document)
    {
        byte[] sendData = new byte[236];
        byte[] data = BuildCommand(document.GetEncoder().LargeBlockCode(), ParameterKind.Append, sendData, 1, 0);
        if (RequestBlock(document.GetEncoder().LargeBlockCode()) && SendWithRetry(data, false))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// The tail block is 44 zero bytes, sent as an appended record after RequestBlock.
    /// </summary>
    private static bool WriteTail(ViewFactory document)
    {
        byte[] sendData = new byte[44];
        byte[] data = BuildCommand(document.GetEncoder().TailCode(), ParameterKind.Append, sendData, 1, 0);
        if (RequestBlock(document.GetEncoder().TailCode()) && SendWithRetry(data, false))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// The settings, channel, zone, session, time and mode writes below follow one pattern: encode
    /// with the version the encoder reports for that block, then send it as one parameter record.
    /// </summary>
    private static bool WriteSettings(ViewFactory document, SettingsRecord record)
    {
        byte[] defaultByte = Encoder.ToStatusBytes(document.GetEncoder().SettingsVersion(), record);
        byte[] data = BuildCommand(document.GetEncoder().SettingsCode(), ParameterKind.Parameter, defaultByte, 1, 0);
        return SendWithRetry(data, false);
    }

    private static bool WriteChannel(ViewFactory document, ChannelRecord record)
    {
        byte[] defaultByte = Encoder.ToChannelBytes(document.GetEncoder().ChannelVersion(), record);
        byte[] data = BuildCommand(document.GetEncoder().ChannelCode(), ParameterKind.Parameter, defaultByte, 1, 0);
        return SendWithRetry(data, false);
    }

    private static bool WriteZone(ViewFactory document, ServerOptions record)
    {
        byte[] defaultByte = Encoder.ToZoneBytes(document.GetEncoder().ZoneVersion(), record);
        byte[] data = BuildCommand(document.GetEncoder().ZoneCode(), ParameterKind.Parameter, defaultByte, 1, 0);
        return SendWithRetry(data, false);
    }

    private static bool WriteSession(ViewFactory document, SessionOptions record)
    {
        byte[] defaultByte = Encoder.ToContactBytes(document.GetEncoder().SessionVersion(), record);
        byte[] data = BuildCommand(document.GetEncoder().SessionCode(), ParameterKind.Parameter, defaultByte, 1, 0);
        return SendWithRetry(data, false);
    }

    private static bool WriteTime(ViewFactory document, LayoutRules record)
    {
        byte[] defaultByte = Encoder.ToTimeBytes(document.GetEncoder().TimeVersion(), record);
        byte[] data = BuildCommand(document.GetEncoder().TimeCode(), ParameterKind.Parameter, defaultByte, 1, 0);
        return SendWithRetry(data, false);
    }

    private static bool WriteMode(ViewFactory document, DeviceCodeRecord record)
    {
        byte[] defaultByte = Encoder.ToModeBytes(document.GetEncoder().ModeVersion(), record);
        byte[] data = BuildCommand(document.GetEncoder().ModeCode(), ParameterKind.Parameter, defaultByte, 1, 0);
        return SendWithRetry(data, false);
    }

    /// <summary>
    /// Writes one collection of encryption records as announced, appended packets of at most 516
    /// bytes, using an Encoder method found by reflection to encode each record.
    /// </summary>
    private static bool WriteEncryptData(ViewFactory document, EncryptDataCollection record)
    {
        int offset;
        MethodInfo meFunc;
        byte modeCode, statusCode;
        // Standard layout uses encryption code A, Extended uses code B, and any other layout uses
        // code C. Each has its own version and its own public static Encoder method, looked up by
        // a resource name with the signature (byte, EncryptData, int).
        if (record.Layout() == KeyMode.Standard)
        {
            modeCode = document.GetEncoder().EncryptCodeA();
            statusCode = document.GetEncoder().EncryptVersionA();

            meFunc = typeof(Encoder).GetMethod(ResourceStrings.Resolve(323522468), BindingFlags.Static | BindingFlags.Public,
                                                        null, CallingConventions.Any,
                                                            new Type[] { typeof(byte), typeof(EncryptData), typeof(int) }, null);
        }
        else if (record.Layout() == KeyMode.Extended)
        {
            modeCode = document.GetEncoder().EncryptCodeB();
            statusCode = document.GetEncoder().EncryptVersionB();

            meFunc = typeof(Encoder).GetMethod(ResourceStrings.Resolve(323522483), BindingFlags.Static | BindingFlags.Public,
                                                        null, CallingConventions.Any,
                                                            new Type[] { typeof(byte), typeof(EncryptData), typeof(int) }, null);
        }
        else
        {
            modeCode = document.GetEncoder().EncryptCodeC();
            statusCode = document.GetEncoder().EncryptVersionC();

            meFunc = typeof(Encoder).GetMethod(ResourceStrings.Resolve(323522371), BindingFlags.Static | BindingFlags.Public,
                                                        null, CallingConventions.Any,
                                                            new Type[] { typeof(byte), typeof(EncryptData), typeof(int) }, null);
        }

        Logger.LogLine(string.Format(ResourceStrings.Resolve(323522387), meFunc, modeCode, statusCode));
        // RequestBlock is sent before the method is checked for null, so a failed lookup returns
        // false after the announcement.
        if (RequestBlock(modeCode))
        {
            //数据的首包
            if (meFunc == null)
            {
                return false;
            }

            // Encoding an empty EncryptData gives the size of one record, which sets how many
            // records fit in a 516-byte packet.
            object firstResult = meFunc.Invoke(null, new object[] { statusCode, new EncryptData(), 0 });
            if (firstResult == null)
            {
                return false;
            }
            byte[] firstData = firstResult as byte[];

            int dataLength = firstData.Length;
            int dataNumber = record.Count;
            // Example: 40-byte records fit 516 / 40 = 12 per packet, so 30 records go out as 12,
            // 12 and 6. An empty collection sends only the announcement and returns true.
            int wholeNumber = 516 / dataLength;
            byte[] sendData = new byte[516];
            offset = 0;
            int i = 0;
            foreach (EncryptData theData in record)
            {
                // The offset passed to the encoder is the record's position within the current
                // packet, and it restarts at 0 after each flush.
                byte[] byteData = meFunc.Invoke(null, new object[] { statusCode, theData, offset }) as byte[];
                byteData.CopyTo(sendData, offset * dataLength);
                offset++;
                i++;
                // A packet is flushed when it is full or when the last record has been added; only
                // the used offset times record-size bytes are sent.
                if (offset >= wholeNumber || i >= dataNumber)
                {
                    byte[] pKg = new byte[offset * dataLength];
                    Array.Copy(sendData, 0, pKg, 0, pKg.Length);
                    byte[] re = BuildCommand(modeCode, ParameterKind.Append, pKg, offset, 0);
                    if (!SendWithRetry(re, false))
                    {
                        Logger.LogLine(ResourceStrings.Resolve(323522319));
                        return false;
                    }
                    offset = 0;
                    sendData = new byte[516];
                }
            }
            Logger.LogLine(ResourceStrings.Resolve(323522346));
            return true;
        }
        Logger.LogLine(ResourceStrings.Resolve(323522346));
        return false;
    }

    /// <summary>
    /// Encodes the calibration record with the position version and sends it as one parameter
    /// record.
    /// </summary>
    private static bool WritePosition(ViewFactory document, CalibrationRecord record)
    {
        byte[] defaultByte = Encoder.ToPositionBytes(document.GetEncoder().PositionVersion(), record);
        byte[] data = BuildCommand(document.GetEncoder().PositionCode(), ParameterKind.Parameter, defaultByte, 1, 0);
        return SendWithRetry(data, false);
    }

    /// <summary>
    /// Only the first item of the pair is encoded and sent, as an announced appended record.
    /// </summary>
    private static bool WriteBindings(ViewFactory document, BindingPair record)
    {
        byte[] defaultByte = Encoder.ToChannelSummaryBytes(record.GetItem(0));
        byte[] data = BuildCommand(document.GetEncoder().BindingCode(), ParameterKind.Append, defaultByte, 1, 0);
        return RequestBlock(document.GetEncoder().BindingCode()) && SendWithRetry(data, false);
    }

    /// <summary>
    /// As in WriteBindings, only item 0 is sent, encoded in the alternate format under the
    /// alternate code.
    /// </summary>
    private static bool WriteBindingsAlt(ViewFactory document, BindingPair record)
    {
        byte[] defaultByte = Encoder.ToChannelSummaryAltBytes(record.GetItem(0));
        byte[] data = BuildCommand(document.GetEncoder().BindingAltCode(), ParameterKind.Append, defaultByte, 1, 0);
        return RequestBlock(document.GetEncoder().BindingAltCode()) && SendWithRetry(data, false);
    }

    /// <summary>
    /// Writes the first item's entry list as its own announced block, then the channel list block,
    /// so the entries reach the device first.
    /// </summary>
    private static bool WriteUserBindings(ViewFactory document, BindingPair record)
    {
        try
        {
            CacheEntry userItem = record.GetItem(0);
            if (!WriteEntries(document, userItem.GetSignals()))
            {
                return false;
            }

            Logger.LogLine(ResourceStrings.Resolve(323520726) + userItem.GetName());

            if (!RequestBlock(document.GetEncoder().ChannelListCode()))
            {
                return false;
            }
            byte[] defaultByte = Encoder.ToChannelListBytes(document.GetEncoder().ChannelListVersion(), userItem, document);
            byte[] data = BuildCommand(document.GetEncoder().ChannelListCode(), ParameterKind.Append, defaultByte, 1, 0);
            if (!SendWithRetry(data, false))
            {
                return false;
            }
            return true;
        }
        catch (Exception ex)
        {
            // Any exception is logged in full, and the write counts as failed.
            Logger.LogLine(ex.ToString());
        }

        return false;
    }

    /// <summary>
    /// Writes a signal list as announced, appended packets of at most 516 bytes under the entry
    /// code.
    /// </summary>
    private static bool WriteEntries(ViewFactory document, EntryList allBlockWhiteList)
    {
        if (RequestBlock(document.GetEncoder().EntryCode()))
        {
            // Encoding a null signal gives the size of one entry for this version, and entries are
            // then packed exactly as in WriteEncryptData. Example: 12-byte entries fit 43 per
            // packet, filling all 516 bytes; an empty list sends only the announcement.
            byte[] defaultByte = Encoder.ToEntryBytes(document.GetEncoder().EntryVersion(), null);
            int dateLen, dataNumber, wholeNumber, offset;
            byte[] sendData;
            dateLen = defaultByte.Length;
            dataNumber = allBlockWhiteList.Count;
            wholeNumber = 516 / dateLen;
            sendData = new byte[516];
            offset = 0;
            int i = 0;

            foreach (Signal item in allBlockWhiteList)
            {
                byte[] value = Encoder.ToEntryBytes(document.GetEncoder().EntryVersion(), item);
                value.CopyTo(sendData, offset * dateLen);
                offset++;
                i++;
                if (offset >= wholeNumber || i >= dataNumber)
                {
                    byte[] pKg = new byte[offset * dateLen];
                    Array.Copy(sendData, 0, pKg, 0, pKg.Length);
                    byte[] re = BuildCommand(document.GetEncoder().EntryCode(), ParameterKind.Append, pKg, offset, 0);
                    if (!SendWithRetry(re, false))
                    {
                        return false;
                    }
                    offset = 0;
                    sendData = new byte[516];
                }
            }

            return true;
        }
        return false;
    }

    /// <summary>
    /// 发送字符串命令
    /// </summary>
    internal static bool SendStringCommand(string key, MessageOwner opmode, byte protocol)
    {
        try
        {
            // The MD5 of key, computed by Encoder.ComputeMd5, is sent as one parameter record
            // whose command byte is the protocol argument. The frame itself always uses protocol
            // 10, and a reply with Reserved 0 counts as accepted.
            byte[] pass = Encoder.ComputeMd5(key);
            byte[] data = BuildCommand(protocol, ParameterKind.Parameter, pass, 1, 0);
            byte[] sendData = Frame.BuildFrame(FrameCommand.Read, opmode, data, 10, 14);
            Frame ret = Exchange(sendData);
            if (ret != null && ret.GetReserved() == 0)
            {
                return true;
            }
        }
        catch { }
        return false;
    }

    /// <summary>
    /// 发送数据并检查应答
    /// </summary>
    private static bool SendWithRetry(byte[] response, bool useCrc)
    {
        // Wraps a BuildCommand result in a Read frame with MessageOwner.Write and protocol 10. It
        // exchanges the frame once, or up to ten times when useCrc is set, until a reply with
        // Reserved 0 arrives. Every caller here passes false, so each block gets a single attempt.
        try
        {
            if (response != null)
            {
                byte[] data = Frame.BuildFrame(FrameCommand.Read, MessageOwner.Write, response, 10, 14);
                int counter = 1;
                if (useCrc)
                {
                    counter = 10;
                }
                // With counter 10, the post-decrement test lets exactly ten exchanges run.
                while (counter-- > 0)
                {
                    Frame re = Exchange(data);
                    if (re != null && re.GetReserved() == 0)
                    {
                        Logger.LogLine(string.Format(ResourceStrings.Resolve(323520740), re.GetPayload().Length));
                        return true;
                    }
                }
                return false;
            }
        }
        catch { }
        return false;
    }

    /// <summary>
    /// 将参数逐项写入设备
    /// </summary>
    public static bool RunStepsForDevice(Form f, ViewFactory document, DeviceProfile profile, out int err, bool leave)
    {
        // Writes a whole document. It enters the WriteParam mode, then walks the codes from
        // StatusCode to LastCode in ascending order, so the write order follows the numeric codes,
        // not the order of the branches below. Codes below StatusCode are never written.
        if (EnterWriteMode(MessageOwner.Write, out err))
        {
            for (int code = document.GetEncoder().StatusCode(); code <= document.GetEncoder().LastCode(); code++)
            {
                bool result = true;
                // Status and table blocks are written whenever their code comes up. Settings are
                // written unless SkipSettingsWrite is set, and the remaining blocks only when the
                // matching feature or enabled flag allows.
                if (code == document.GetEncoder().StatusCode())
                {
                    Logger.LogLine(ResourceStrings.Resolve(323520754));
                    result = WriteStatus(document, document.GetDispatcher().GetItemRecord());
                }
                else if (code == document.GetEncoder().TableCode())
                {
                    Logger.LogLine(ResourceStrings.Resolve(323520659));
                    result = WriteTable(document, document.GetDispatcher().GetHandlerEntry());
                }
                else if (code == document.GetEncoder().SettingsCode())
                {
                    Logger.LogLine(ResourceStrings.Resolve(323520693));
                    if (!document.GetDeviceProvider().GetFeatures().SkipSettingsWrite())
                    {
                        result = WriteSettings(document, document.GetDispatcher().GetSettings());
                    }
                }
                else if (code == document.GetEncoder().ResetCode())
                {
                    if (document.GetDeviceProvider().GetFeatures().CanWriteReset())
                    {
                        Logger.LogLine(ResourceStrings.Resolve(323520577));
                        result = WriteReset(document);
                    }
                }
                else if (code == document.GetEncoder().ClearBlockCode())
                {
                    if (document.GetDeviceProvider().GetFeatures().CanWriteClearBlock())
                    {
                        Logger.LogLine(ResourceStrings.Resolve(323520615));
                        result = WriteClearBlock(document);
                    }
                }
                else if (code == document.GetEncoder().ExtendedCode())
                {
                    if (document.GetDeviceProvider().GetFeatures().CanWriteExtended())
                    {
                        Logger.LogLine(ResourceStrings.Resolve(323520624));
                        result = WriteExtended(document);
                    }
                }
                else if (code == document.GetEncoder().ReservedCode())
                {
                    if (document.GetDeviceProvider().GetFeatures().CanWriteReserved())
                    {
                        Logger.LogLine(ResourceStrings.Resolve(323520523));
                        result = WriteReserved(document);
                    }
                }
                else if (code == document.GetEncoder().AppendixCode())
                {
                    if (document.GetDeviceProvider().GetFeatures().CanWriteAppendix())
                    {
                        Logger.LogLine(ResourceStrings.Resolve(323520546));
                        result = WriteAppendix(document);
                    }
                }
                else if (code != document.GetEncoder().LargeBlockCode() && code != document.GetEncoder().TailCode())
                {
                    // Large-block and tail codes drop out of the chain above, so this method never
                    // writes them.
                    if (code == document.GetEncoder().ZoneCode())
                    {
                        if (document.GetDeviceProvider().GetFeatures().HasZones())
                        {
                            Logger.LogLine(ResourceStrings.Resolve(323520569));
                            result = WriteZone(document, document.GetDispatcher().GetServerOptions());
                        }
                    }
                    else if (code == document.GetEncoder().TimeCode())
                    {
                        if (document.GetDeviceProvider().GetFeatures().HasTime())
                        {
                            Logger.LogLine(ResourceStrings.Resolve(323520988));
                            result = WriteTime(document, document.GetDispatcher().GetLayoutRules());
                        }
                    }
                    else if (code == document.GetEncoder().ModeCode())
                    {
                        if (document.GetDeviceProvider().GetFeatures().HasEncryption())
                        {
                            Logger.LogLine(string.Format(ResourceStrings.Resolve(323521022), code));
                            result = WriteMode(document, document.GetDispatcher().GetDeviceCode());
                        }
                    }
                    else if (code == document.GetEncoder().EncryptCodeA())
                    {
                        if (document.GetDeviceProvider().GetFeatures().HasEncryption())
                        {
                            Logger.LogLine(ResourceStrings.Resolve(323520912));
                            result = WriteEncryptData(document, document.GetDispatcher().GetEncryptData());
                        }
                    }
                    else if (code == document.GetEncoder().EncryptCodeB())
                    {
                        if (document.GetDeviceProvider().GetFeatures().HasEncryption())
                        {
                            Logger.LogLine(ResourceStrings.Resolve(323520946));
                            result = WriteEncryptData(document, document.GetDispatcher().GetEncryptDataB());
                        }
                    }
                    else if (code == document.GetEncoder().EncryptCodeC())
                    {
                        if (document.GetDeviceProvider().GetFeatures().HasEncryption())
                        {
                            Logger.LogLine(ResourceStrings.Resolve(323520853));
                            result = WriteEncryptData(document, document.GetDispatcher().GetEncryptDataC());
                        }
                    }
                    else if (code == document.GetEncoder().BindingCode())
                    {
                        Logger.LogLine(ResourceStrings.Resolve(323520872));
                        if (document.GetDeviceProvider().CreateSource().IsEnabled())
                        {
                            result = WriteBindings(document, document.GetDispatcher().GetBindings());
                        }
                    }
                    else if (code == document.GetEncoder().BindingAltCode())
                    {
                        if (document.GetDeviceProvider().CreateSink().IsEnabled())
                        {
                            Logger.LogLine(ResourceStrings.Resolve(323520782));
                            result = WriteBindingsAlt(document, document.GetDispatcher().GetBindingsAlt());
                        }
                    }
                    else if (code == document.GetEncoder().ChannelListCode())
                    {
                        // The channel list is written without any feature check, and writing it
                        // also writes the entry list first.
                        Logger.LogLine(ResourceStrings.Resolve(323520803));
                        result = WriteUserBindings(document, document.GetDispatcher().GetUserBindings());
                    }
                    else if (code == document.GetEncoder().PositionCode())
                    {
                        if (document.GetDeviceProvider().GetFeatures().HasPosition())
                        {
                            Logger.LogLine(ResourceStrings.Resolve(323520831));
                            result = WritePosition(document, document.GetDispatcher().GetCalibration());
                        }
                    }
                    else if (code == document.GetEncoder().ChannelCode())
                    {
                        if (document.GetDeviceProvider().GetFeatures().HasChannels())
                        {
                            Logger.LogLine(ResourceStrings.Resolve(323521228));
                            result = WriteChannel(document, document.GetDispatcher().GetChannelRecord());
                        }
                    }
                    else if (code == document.GetEncoder().SessionCode() && document.GetDeviceProvider().GetFeatures().HasSession())
                    {
                        Logger.LogLine(ResourceStrings.Resolve(323521253));
                        result = WriteSession(document, document.GetDispatcher().GetSessionOptions());
                    }
                }
                // A code that matches no branch, or whose feature is off, leaves result true and
                // only logs an info line.
                if (result)
                {
                    Logger.LogEmptyInfo();
                }
                else
                {
                    Logger.LogEmptyWarning();
                    // The first failed write ends the run at once, without leaving the mode.
                    return false;
                }
            }
            // With leave set, the device is returned to Idle and the log is rotated. UpdateDevice
            // passes false so it can send its records within the same mode.
            if (leave)
            {
                if (!LeaveMode(10))
                {
                    return false;
                }
                Logger.RotateLog();
            }
            return true;
        }
        if (err != 0)
        {
            Dialogs.ShowMessage(f, ResourceText.GetText(err));
        }
        return false;
    }

    /// <summary>
    /// 分包发送数据
    /// </summary>
    internal static bool UploadData(Form f, byte[] readData, ProUSB usb, BackgroundWorker backItem)
    {
        // Sends the total length as a 4-byte header, then the data in chunks of at most 256 bytes,
        // with the chunk length in the two bytes before each chunk. Every send must be followed by
        // a framed reply with Reserved 0.
        byte[] bytes = new byte[4];
        byte[] sendLen = ByteConverter.ToBytes(readData.Length);
        sendLen.CopyTo(bytes, 0);

        if (SendData(bytes, true)
                       && IsReplyOk())
        {
            int offset = 0;
            while (offset < readData.Length)
            {
                int len;
                if (readData.Length - offset < 256)
                {
                    len = readData.Length - offset;
                }
                else
                {
                    len = 256;
                }

                bytes = new byte[len + 2];
                sendLen = ByteConverter.ToBytes((short)len);
                sendLen.CopyTo(bytes, 0);
                Array.Copy(readData, offset, bytes, 2, len);
                if (SendData(bytes, true)
                           && IsReplyOk())
                {
                    offset += len;
                    // Progress is the integer percentage sent so far. Example: 600 bytes go out as
                    // 256, 256 and 88, reporting 42, 85 and 100.
                    backItem.ReportProgress(offset * 100 / readData.Length);
                }
                else
                {
                    return false;
                }
            }

            // After the last chunk, the mode is left and message 5632 is shown; empty data sends
            // only the header and still reaches this point.
            LeaveMode(10);
            Dialogs.ShowMessage(f, ResourceText.GetText(5632));
            return true;
        }
        return false;
    }

    /// <summary>
    /// Sends a firmware image: a 4-byte total length, then chunks of at most 1008 bytes, each
    /// prefixed by a 16-bit length. Only the first chunk waits through WaitForAck on the ProUSB
    /// link, with a time budget scaled to the image size; later chunks need a framed reply.
    /// Progress is a percentage of packageSize, shifted by listPacket when listPacket differs from
    /// packageSize.
    /// </summary>
    internal static bool UploadProgram(byte[] version, int permits, ProUSB usb, BackgroundWorker backItem, long listPacket, long packageSize, bool persistence)
    {
        const int COMM_PACKET_OK = 4096;
        const int COMM_PACKET_S = 30;

        byte[] sendData;
        byte[] sendLen;
        int offset, startLen;
        bool sendState;
        bool waitState;
        bool ifreadWait = true;
        int sendInteral;

        // max is 30 for each whole 4096 bytes. A 300000-byte image holds 73 whole blocks, so max
        // is 2190 and sendInteral rounds 2190 / 1000 up to 3. persistence always uses 8, and an
        // image under 4096 bytes otherwise uses 1.
        int max = version.Length / COMM_PACKET_OK * COMM_PACKET_S;

        if (persistence)
        {
            sendInteral = 8;
        }
        else if (max == 0)
        {
            sendInteral = 1;
        }
        else
        {
            sendInteral = max / 1000;
            int over = max % 1000;
            if (over != 0)
            {
                sendInteral++;
            }
        }

        sendData = new byte[4];
        sendLen = ByteConverter.ToBytes(version.Length);
        sendLen.CopyTo(sendData, 0);
        sendState = SendData(sendData, true);
        if (sendState && IsReplyOk())
        {
            offset = 0;
            while (offset < version.Length)
            {
                waitState = false;
                if (version.Length - offset < 1008)
                {
                    startLen = version.Length - offset;
                }
                else
                {
                    startLen = 1008;
                }

                sendData = new byte[startLen + 2];
                sendLen = ByteConverter.ToBytes((short)startLen);
                sendLen.CopyTo(sendData, 0);
                Array.Copy(version, offset, sendData, 2, startLen);
                sendState = SendData(sendData, true);
                if (sendState)
                {
                    if (ifreadWait)
                    {
                        ifreadWait = false;
                        backItem.ReportProgress(255, ResourceStrings.Resolve(323521796));
                        // WaitForAck polls 2 * sendInteral - 1 times, with a 500 ms pause after
                        // each poll that brings no Ack. A value of 3 therefore gives five polls,
                        // about 2.5 s plus receive time.
                        waitState = WaitForAck(usb, sendInteral, backItem);
                    }
                    else
                    {
                        waitState = IsReplyOk();
                    }
                }

                // Status text is reported with the value 255 rather than a percentage.
                backItem.ReportProgress(255, ResourceStrings.Resolve(323521159));
                if (waitState)
                {
                    offset += startLen;
                    int percentage;
                    // Example with packageSize 10000, listPacket 4000 and offset 2016: 100 * 2016
                    // / 10000 = 20, plus 100 * 4000 / 10000 = 40, gives 60.
                    if (listPacket == packageSize)
                    {
                        percentage = (int)(100 * offset / packageSize);
                    }
                    else
                    {
                        percentage = (int)(100 * offset / packageSize + 100L * listPacket / packageSize);
                    }
                    backItem.ReportProgress(percentage, ResourceStrings.Resolve(323521159));
                }
                else
                {
                    // A chunk that is not acknowledged leaves the mode and fails the whole upload.
                    LeaveMode(10);
                    return false;
                }
            }

            int length;
            if (listPacket == packageSize)
            {
                length = 100;
            }
            else
            {
                // The closing report uses the whole image length in place of offset, so a
                // 2016-byte image in the same example ends at (2016 + 4000) * 100 / 10000 = 60.
                length = (int)(100L * (version.Length + listPacket) / packageSize);
            }
            backItem.ReportProgress(length, ResourceStrings.Resolve(323521159));
            return true;
        }
        else if (sendState && IsNakReceived(usb))
        {
            // When the length header was sent but not accepted, a Nak byte read from the ProUSB
            // link leaves the mode before failing; other outcomes fail without leaving it.
            LeaveMode(10);
            return false;
        }

        return false;
    }

    /// <summary>
    /// 向设备发送多个文件
    /// </summary>
    internal static bool SendFiles(Form f, BackgroundWorker backItem, FileInfo[] files, string devicePsd, byte protocol)
    {
        // Sends several files within one WriteFile mode under the key from devicePsd. Files whose
        // upper-case extension contains a resource text are skipped, and each other file goes out
        // as a header and 128-byte chunks, as in SendFile.
        byte fileProtocol = protocol;
        backItem.ReportProgress(1);
        SetSessionKey(devicePsd);
        int err;
        if (RequestMode(CommandCode.WriteFile, MessageOwner.Write, out err, 10))
        {
            Logger.LogLine(ResourceStrings.Resolve(323521164) + files.Length);
            for (int index = 0; index < files.Length; index++)
            {
                if (files[index].Extension.ToUpper().IndexOf(ResourceStrings.Resolve(323521186)) < 0)
                {
                    Logger.LogLine(string.Format(ResourceStrings.Resolve(323521207), index, files[index].Name));
                    if (!File.Exists(files[index].FullName))
                    {
                        Dialogs.ShowMessage(f, ResourceText.GetText(6212));
                        return false;
                    }
                    if (files[index].FullName.IndexOf(ResourceStrings.Resolve(323521095)) >= 0)
                    {
                        // A file whose full path contains a resource text keeps the caller's
                        // protocol byte; all others use 12.
                        fileProtocol = protocol;
                    }
                    else
                    {
                        fileProtocol = 12;
                    }
                    using (FileStream fs = new FileStream(files[index].FullName, FileMode.OpenOrCreate, FileAccess.Read))
                    {
                        int fileSize = (int)fs.Length;
                        int offset = 0;
                        if (!SendFileHeader(f, files[index].Name, fileSize, fileProtocol))
                        {
                            Dialogs.ShowMessage(f, ResourceText.GetText(6210));
                            return false;
                        }
                        byte[] sendData = new byte[128];
                        do
                        {
                            int readLen = fs.Read(sendData, 0, 128);
                            if (!SendFileChunk(f, readLen, offset, sendData, fileProtocol))
                            {
                                Dialogs.ShowMessage(f, ResourceText.GetText(6210));
                                return false;
                            }
                            offset += readLen;
                        } while (offset < fileSize);
                    }
                }
                // Progress is reported after each file, skipped ones included, as index / count *
                // 100. With four files this gives 0, 25, 50 and 75, after the initial 1.
                backItem.ReportProgress((int)((double)index / (double)files.Length * 100d));
            }
            // The mode is requested with protocol 10 but left with the caller's protocol byte, and
            // the final message appears only when leaving succeeds.
            if (LeaveMode(protocol))
            {
                Dialogs.ShowMessage(f, ResourceText.GetText(6211));
                return true;
            }
        }
        else if (err != 0)
        {
            Dialogs.ShowMessage(f, ResourceText.GetText(err));
        }
        return false;
    }

    /// <summary>
    /// 读卡器接收成功状态检验
    /// </summary>
    private static bool IsReplyOk()
    {
        // Waits for the next Radio reply and accepts it only when it parses and its Reserved field
        // is 0. An unparsable or absent reply ends in the caught exception and false.
        try
        {
            Radio.WaitForReply();
            byte[] response = Radio.ReceivedData;
            Frame check = Frame.ParseFrame(response);
            return check.GetReserved() == 0x00;
        }
        catch { }
        return false;
    }

    /// <summary>
    /// 等待设备确认应答
    /// </summary>
    private static bool WaitForAck(ProUSB usb, int time, BackgroundWorker backItem)
    {
        // Polls the ProUSB link for one byte 2 * time - 1 times, sleeping 500 ms after each poll
        // that is not an Ack. A byte other than Ack reports the loop counter as progress, together
        // with a status text.
        byte[] CMD = null;
        try
        {
            time = time * 2;
            while (time-- > 1)
            {
                if (ProUSB.Validation(usb) && usb.Receive(ref CMD, 1))
                {
                    if (CMD[0] == ControlChars.Ack())
                    {
                        return true;
                    }
                    backItem.ReportProgress(time, ResourceStrings.Resolve(323521796));
                }
                Thread.Sleep(500);
            }
        }
        catch { }
        return false;
    }

    /// <summary>
    /// 读卡器接收失败状态检验
    /// </summary>
    private static bool IsNakReceived(ProUSB usb)
    {
        // Reads a single byte from the ProUSB link and reports whether it is the Nak character; a
        // failed read gives false.
        byte[] response = null;
        try
        {
            if (ProUSB.Validation(usb) && usb.Receive(ref response, 1))
            {
                return response[0] == ControlChars.Nak();
            }
        }
        catch { }
        return false;
    }

    /// <summary>
    /// 发送否定应答
    /// </summary>
    public static bool IsProbeAcknowledged()
    {
        // Despite its name, this sends the single Nak byte through Radio and reports true unless
        // sending throws; ReadHardwareVersion calls it when no reply came.
        try
        {
            byte[] command = NakCommand;
            Radio.Send(command);
            return true;
        }
        catch { }
        return false;
    }

    /// <summary>
    /// 发送确认应答
    /// </summary>
    private static bool SendAck(ProUSB usb)
    {
        // Transmits the Ack byte over a validated ProUSB link.
        try
        {
            if (ProUSB.Validation(usb) && usb.Transmit(AckCommand))
            {
                return true;
            }
        }
        catch { }
        return false;
    }
    #endregion

    #region 静态工具类
    /// <summary>
    /// 求校验和
    /// </summary>
    internal static byte ComputeChecksum(byte[] message)
    {
        // Sums the bytes from four positions after the first 87 up to, but not including, the
        // final byte, modulo 256; the final byte is left out because it holds the checksum.
        // Example: for 87, 1, 2, 3, 10, 20, 30 the sum covers 10 and 20, giving 30, which matches
        // the last byte.
        int i;
        int sumNum = 0;
        byte retSumNum = 0;
        int commLen = message.Length - 1;

        for (i = 0; i < commLen; i++)
        {
            if (message[i] == 87)
            {
                break;
            }
        }

        // If no 87 appears before the last byte, i starts past the end and the result is 0; an
        // empty array also gives 0.
        i += 4;
        for (; i < commLen; i++)
        {
            sumNum += message[i];
        }

        retSumNum = Convert.ToByte(sumNum % 256);
        return retSumNum;
    }

    /// <summary>
    /// Replaces the shared cipher key with the 16-byte MD5 of psd. Every later encrypt and decrypt
    /// in this class uses that key until the next call.
    /// </summary>
    internal static void SetSessionKey(string psd)
    {
        Cipher.Key = DeriveKeyBytes(psd);
    }

    /// <summary>
    /// null is treated as an empty password. Characters outside ASCII become '?' under
    /// Encoding.ASCII before hashing, so passwords that differ only in such characters give the
    /// same key.
    /// </summary>
    internal static byte[] DeriveKeyBytes(string psd)
    {
        if (string.IsNullOrEmpty(psd))
        {
            psd = string.Empty;
        }
        byte[] data = Encoding.ASCII.GetBytes(psd);
        data = Md5.ComputeHash(data);
        return data;
    }

    /// <summary>
    /// Encrypts with the shared cipher under the current session key.
    /// </summary>
    internal static byte[] EncryptPayload(byte[] plainData)
    {
        byte[] encoData = Cipher.Encrypt(plainData);
        return encoData;
    }

    /// <summary>
    /// Decrypts with the shared cipher, so it needs the same key that encrypted the data.
    /// </summary>
    internal static byte[] DecryptPayload(byte[] cipherData)
    {
        byte[] deData = Cipher.Decrypt(cipherData);
        return deData;
    }
    #endregion

    #region 静态动作

    /// <summary>
    /// Sends the text without encryption.
    /// </summary>
    private static bool SendText(string hw)
    {
        return SendText(hw, false);
    }

    /// <summary>
    /// null is sent as empty text, and the ASCII bytes go through SendData with or without
    /// encryption.
    /// </summary>
    private static bool SendText(string hw, bool useEncry)
    {
        if (hw == null)
        {
            hw = string.Empty;
        }
        byte[] data = Encoding.ASCII.GetBytes(hw);
        return SendData(data, useEncry);
    }

    /// <summary>
    /// Builds a frame with protocol 10 and sends it through Radio without waiting; the caller reads
    /// the reply, as ReadDeviceProfile does.
    /// </summary>
    private static bool SendCommand(FrameCommand comand, MessageOwner opmode, byte[] data)
    {
        byte[] sendData = Frame.BuildFrame(comand, opmode, data, 10, 14);
        Radio.Send(sendData);

        return true;
    }

    /// <summary>
    /// Encrypts the buffer with the session cipher when useEncry is set, and reports true in either
    /// case.
    /// </summary>
    private static bool SendData(byte[] data, bool useEncry)
    {
        if (useEncry)
        {
            data = Cipher.Encrypt(data);
        }
        return true;
    }

    /// <summary>
    /// Receives without decryption.
    /// </summary>
    private static bool ReceiveData(ProUSB usb, int length, out byte[] readData)
    {
        return ReceiveData(usb, length, false, out readData);
    }

    /// <summary>
    /// With decryption, the requested size is rounded up to whole 16-byte blocks, adding a full
    /// block when length is already a multiple of 16: 10 gives 16, 20 gives 32 and 32 gives 48.
    /// After decrypting, the plain text must be exactly length bytes, or the read fails.
    /// </summary>
    private static bool ReceiveData(ProUSB usb, int length, bool decrypt, out byte[] readData)
    {
        readData = null;
        if (decrypt)
        {
            int decryptLength;
            if (length < 16)
            {
                decryptLength = 16;
            }
            else
            {
                decryptLength = (length / 16 + 1) * 16;
            }

            if (usb.Receive(ref readData, decryptLength))
            {
                readData = Cipher.Decrypt(readData);
                if (readData.Length == length)
                {
                    return true;
                }
                readData = null;
                return false;
            }
            readData = null;
            return false;
        }
        if (usb.Receive(ref readData, length))
        {
            return true;
        }
        readData = null;
        return false;
    }

    /// <summary>
    /// Receives one message through the single-argument Receive. With active false it is returned
    /// raw; otherwise single control bytes pass as they are, and anything longer is decrypted.
    /// </summary>
    private static bool ReceiveReply(ProUSB usb, bool active, out byte[] readData)
    {
        readData = null;
        if (!usb.Receive(ref readData))
        {
            readData = null;
            return false;
        }
        if (!active)
        {
            return true;
        }
        //设备返回的单字节应答不需要解密
        if (readData.Length == 1)
        {
            if (readData[0] == ControlChars.Ack()
                || readData[0] == ControlChars.Nak()
                || readData[0] == ControlChars.Err()
                || readData[0] == ControlChars.Stx())
            {
                return true;
            }
            // A single byte that is not Ack, Nak, Err or Stx is rejected.
            return false;
        }
        readData = Cipher.Decrypt(readData);
        if (readData != null)
        {
            return true;
        }
        readData = null;
        return false;
    }
    #endregion

    #region 杂项动态
    /// <summary>
    /// Reads the hardware model text with a 10-byte Read payload holding 2 in byte 0 and 4 in byte
    /// 1. The reply carries 16 ASCII bytes from payload offset 8.
    /// </summary>
    internal static bool ReadHardwareVersion(out string hw, bool pkg)
    {
        byte[] hardware = new byte[10];
        hardware[0] = 0x02;
        hardware[1] = 0x04;
        byte[] value = hardware;
        byte[] sendData = Frame.BuildFrame(FrameCommand.Read, MessageOwner.None, value, 10, 14);
        Frame re = Exchange(sendData);
        if (re != null)
        {
            byte[] valueByte = new byte[16];
            Array.Copy(re.GetPayload(), 8, valueByte, 0, 16);
            hw = Encoding.ASCII.GetString(valueByte);
            // Whitespace is trimmed before NUL, so text ending in a space and a NUL keeps its
            // space: ABC followed by a space and \0 becomes ABC followed by the space.
            string asciiSys = hw.Trim();
            hw = asciiSys.Trim(new char[] { '\0' });
            return true;
        }
        //获取设备型号失败
        hw = string.Empty;
        // With no reply, hw is empty and a Nak byte is sent before false is returned.
        IsProbeAcknowledged();
        return false;
    }

    /// <summary>
    /// Resets the session key to the one derived from an empty password. Only when
    /// LicenseGuard.CheckForm accepts the form does it read the profile through the overload below;
    /// otherwise, or on any exception, it returns null.
    /// </summary>
    internal static DeviceProfile ReadDeviceProfile(Form f, CommandCode valMethod, MessageOwner opmode, out int err)
    {
        err = 0;
        try
        {
            string hardware = string.Empty;
            SetSessionKey(hardware);

            if (LicenseGuard.CheckForm(f))
            {
                string remp = ResourceStrings.Resolve(323521801);
                Logger.LogLine(remp);
                //取得设备型号
                return ReadDeviceProfile(valMethod, opmode, out err);
            }
        }
        catch { }
        return null;
    }

    /// <summary>
    /// 进入操作状态,并获取设备型号
    /// </summary>
    internal static DeviceProfile ReadDeviceProfile(CommandCode valMethod, MessageOwner opmode, out int err)
    {
        // Enters the requested mode with protocol 10, then reads code 1, packet 0, using the same
        // 12-byte Read layout that ReadDevice builds for each packet. On success the mode stays
        // entered for the caller.
        err = 0;
        if (RequestMode(valMethod, opmode, out err, 10))
        {
            byte[] data = new byte[12];
            data[0] = 0x01;
            data[1] = 0x04;
            byte[] recData;
            byte[] readData = data;
            Thread.Sleep(1);
            if (SendCommand(FrameCommand.Read, opmode, readData))
            {
                Radio.WaitForReply();
                recData = Radio.ReceivedData;
                if (recData != null)
                {
                    Logger.LogEmptyInfo();
                    Frame parse = Frame.ParseFrame(recData);
                    if (parse != null)
                    {
                        //当数据字段的字节长度不足时,表示设备不支持对应的功能
                        if (parse.GetPayload().Length < BlockSize + 8)
                        {
                            // err 5637 marks a reply too short to hold the BlockSize bytes at
                            // offset 8.
                            err = 5637;
                            return null;
                        }

                        byte[] version = new byte[BlockSize];
                        Array.Copy(parse.GetPayload(), 8, version, 0, BlockSize);
                        DeviceProfile re2;
                        if (PacketDecoder.TryReadDeviceInfo(version, out re2))
                        {
                            return re2;
                        }
                        else
                        {
                            //6172        无效的返回结果
                            err = 6172;
                            return null;
                        }
                    }
                }
                else
                {
                    // Only the no-reply case leaves the mode; an unparsable, short or undecodable
                    // reply returns null with the mode still entered.
                    LeaveMode(10);
                }
            }
        }
        else
        {
            // The mode request was refused or got no reply; err already holds the ID that
            // RequestMode mapped, or 0.
            Logger.LogLine(ResourceStrings.Resolve(323521832));
        }
        return null;
    }
    #endregion
}
