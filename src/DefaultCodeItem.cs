///////////////////////////////////////
//** 默认代码项类:DefaultCodeItem
///////////////////////////////////////
public sealed class DefaultCodeItem : FunctionEntry
{
	// 构造代码项数据
	public DefaultCodeItem() : base()
	{
		this.Name = ResourceText.GetText(3653);		// 名称
		this.CodeNumber = 384;		// 代码数字
		// The byte cast keeps only the low eight bits of CodeNumber, so Code is a one-character
		// string decoded from that single byte.
		this.Code = System.Text.Encoding.ASCII.GetString(new byte[] { (byte)this.CodeNumber });
		// 功能标志
		this.ApplyFunctionFlags(this.CodeNumber);
	}
}
