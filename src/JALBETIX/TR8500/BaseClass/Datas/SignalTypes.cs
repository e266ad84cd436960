namespace JALBETIX.TR8500.BaseClass.Datas
{
    /// <summary>
    /// Type of a signal, stored as one byte. Digital, Analog and CompCH are 0, 1 and 2: the type
    /// combo lists them by index and a type of 0 reads the digital fields. The other members follow
    /// in order.
    /// </summary>
    public enum SignalTypes : byte
    {
        Digital = 0,
        Analog = 1,
        CompCH = 2,
        DigitalCompAnalog,
        AnalogCompDigital,
        SOS,
        HexTimes
    }
}
