/// <summary>
/// The kind of an item group; Chiller and Unit_Cooler are the names ItemGroup uses for KindThree
/// and the unavailable group, Blank the one CountDialog gives for a plain add.
/// </summary>
public enum GenerateMode
{
    None,
    KindOne,
    KindTwo,
    KindThree,
    Chiller = KindThree,
    Unit_Cooler,
    Blank
}
