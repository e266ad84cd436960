/// <summary>
/// Layout of an EncryptDataCollection. ProtocolHost, UsbDeviceProtocol and EncryptDataEditor name
/// the same three layouts (tables A, B and C) each in their own words.
/// </summary>
public enum KeyMode
{
    Common,
    TwoPoint,
    OnePoint,
    Standard = Common,
    Extended = TwoPoint,
    Car = Common,
    Code8 = TwoPoint,
    Code16 = OnePoint
}
