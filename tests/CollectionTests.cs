using System.Collections.Generic;
using JALBETIX.TR8500.BaseClass.Datas;
using Xunit;

public class CollectionTests {
    private sealed class Items : ItemCollection {
        public Items(int level) { SetLabel("00"); SetLevel(level); }
        public override List<ItemGroup> LoadItems(bool encode) { return items; }
    }

    [Fact]
    public void PackedFieldsUnpackToTheirParts() {
        // Type 3 and count 0x1234 must come back unchanged from the one packed value.
        CodecHelpers.UnpackFields(CodecHelpers.PackFields(3, 0x1234), out int type, out int count);
        Assert.Equal(3, type);
        Assert.Equal(0x1234, count);
        // Each dash-separated part becomes two hex digits: "1", "a" and "ff" give "01", "0a" and
        // "ff".
        Assert.Equal("010aff", CodecHelpers.PadSegments("1-a-ff"));
    }

    [Fact]
    public void KeyTableRepairsIdNumberAndNameAndRefusesWhenFull() {
        var keys = new EncryptDataCollection("000", 2, KeyMode.Common, 10, new[] { 5, 31 });
        // Both adds clash on ID 0 and Number 0. The second entry is moved to ID 1, Number 6 and
        // name "002", and a third entry is refused.
        Assert.True(keys.Add(new EncryptData { ID = 0, Number = 0 }));
        var second = new EncryptData { ID = 0, Number = 0 };
        Assert.True(keys.Add(second));
        Assert.Equal(1, second.ID);
        Assert.Equal(6, second.Number);
        Assert.Equal("002", second.Name);
        Assert.False(keys.Add(new EncryptData()));
    }

    // ChannelList.CreateItem: a clashing equipment ID is replaced by one no record of the type holds,
    // whatever the order of the records.
    [Fact]
    public void NewRecordTakesAnEquipmentIdNoRecordHolds() {
        var list = new ChannelList("D3", "D3", 10);
        foreach (int equId in new[] { 0, 2, 1 }) list.TryAdd(new ItemRecord2 { Type = 2, EquID = equId });
        Assert.Equal(3, list.CreateItem(2).EquID);
    }

    [Fact]
    public void PagesTakeTheLowestFreeIdAndAFreeName() {
        var pages = new PageCollection("00", 4, 16);
        Assert.True(pages.TryAdd(new Entry { Id = 1, Name = "01" }));
        var page = new Entry { Id = 1 };
        Assert.True(pages.TryAdd(page));
        Assert.Equal(0, page.Id);
        Assert.Equal("02", page.Name);
        // "T8216" has the form the stub text table gives, "T" and the id.
        Assert.Equal(new[] { "T8216", "02" }, pages.GetPageNames(1));
    }

    [Fact]
    public void ItemsRefuseASecondKindThreeAndRenumberClashes() {
        var items = new Items(3);
        Assert.True(items.AddItem(items.CreateItem(GenerateMode.KindThree, false)));
        Assert.False(items.AddItem(items.CreateItem(GenerateMode.KindThree, false)));
        var first = items.CreateItem(GenerateMode.KindOne, false);
        Assert.True(items.AddItem(first));
        var second = items.CreateItem(GenerateMode.KindOne, true);
        // A record clashing on both ID and colour is still accepted, with a new ID and the colour
        // one higher.
        second.ID = first.ID;
        second.GetColorSet().SetValue(first.GetColorSet().GetValue());
        Assert.True(items.AddItem(second));
        Assert.NotEqual(first.ID, second.ID);
        Assert.Equal(first.GetColorSet().GetValue() + 1, second.GetColorSet().GetValue());
        Assert.False(items.AddItem(items.CreateItem(GenerateMode.KindTwo, false)));
    }
}
