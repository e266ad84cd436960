/// <summary>
/// A FunctionEntry named from resources, with flags set from its code number.
/// </summary>
public sealed class CodedItem : FunctionEntry
{
	public CodedItem(int codeNumber)
	{
		this.Name = ResourceText.GetText(6407);
		this.CodeNumber = codeNumber;
		this.Code = ResourceStrings.Resolve(323536168);
		this.ApplyFunctionFlags(this.CodeNumber);
	}
}
