using System;
using System.Linq;
using Xunit;

public class StorageTests {
    // TypeHelper: a type's layers recorded and applied again give the same type.
    [Fact]
    public void TypeRanksRebuildTheType() {
        Type t = typeof(int[][,]).MakeByRefType();
        Type inner = TypeHelper.UnwrapType(t);
        Assert.Equal(typeof(int), inner);
        Assert.Equal(t, TypeHelper.ApplyRanks(inner, TypeHelper.GetTypeRanks(t)));
    }

    // Rank 1 is rebuilt as a vector, so a rank-1 non-vector array does not come back as itself.
    [Fact]
    public void RankOneArrayComesBackAsVector() {
        Type t = typeof(int).MakeArrayType(1);
        Assert.Equal(typeof(int[]), TypeHelper.ApplyRanks(typeof(int), TypeHelper.GetTypeRanks(t)));
    }

    [Fact]
    public void StripElementTypeRemovesOnlyANonArrayLayer() {
        Assert.Equal(typeof(int[]), TypeHelper.StripElementType(typeof(int[]).MakeByRefType()));
        Assert.Equal(typeof(int[][]), TypeHelper.StripElementType(typeof(int[][])));
    }

    // WrapperFactory: the holder is picked by the declared type and gets the value converted.
    [Fact]
    public void WrapperPicksHolderByDeclaredType() {
        TypedValue w = WrapperFactory.CreateWrapper(7, typeof(long));
        Assert.IsType<Int64Value>(w);
        Assert.Equal(7L, w.GetBoxedValue());
        Assert.IsType<IntegerValue>(WrapperFactory.CreateWrapper(7, null));
        Assert.IsType<BoolValue>(WrapperFactory.CreateWrapper(null, null));
        // A holder takes another kind's value: an int, a short, a float, and a char above 255.
        TypedValue number = WrapperFactory.CreateWrapper(100, null);
        Assert.Equal(100L, w.Assign(number).GetBoxedValue());
        Assert.Equal(-2L, w.Assign(WrapperFactory.CreateWrapper((short)-2, null)).GetBoxedValue());
        Assert.Equal(2L, w.Assign(WrapperFactory.CreateWrapper(2.5f, null)).GetBoxedValue());
        Assert.Equal((ushort)100, new UInt16Value().Assign(number).GetBoxedValue());
        Assert.Equal((IntPtr)100, new PointerValue().Assign(number).GetBoxedValue());
        Assert.Equal((sbyte)100, new SByteItem().Assign(number).GetBoxedValue());
        Assert.Equal((ushort)256, new UInt16Value().Assign(WrapperFactory.CreateWrapper('\u0100', null)).GetBoxedValue());
    }

    [Fact]
    public void WrapperReturnsAnExistingHolderAsIs() {
        TypedValue held = new IntegerValue();
        Assert.Same(held, WrapperFactory.CreateWrapper(held, typeof(string)));
    }

    [Fact]
    public void NullEnumBecomesItsZeroValue() {
        var w = Assert.IsType<EnumHolder>(WrapperFactory.CreateWrapper(null, typeof(DayOfWeek)));
        Assert.Equal(DayOfWeek.Sunday, w.GetValue());
    }

    // A struct value that cannot be converted keeps its own type.
    [Fact]
    public void FailedStructConversionKeepsTheValue() {
        var w = Assert.IsType<ValueWrapper>(WrapperFactory.CreateWrapper(3, typeof(Guid)));
        Assert.Equal(3, w.GetValue());
    }

    // NumberedCollection: a taken id moves to the lowest free one, an empty name is made from the
    // id, and a taken number is changed until it is free.
    [Fact]
    public void AddMakesIdNameAndNumberUnique() {
        var list = new NumberedCollection("D3", 3);
        Assert.True(list.Add(new SortableItem { ID = 0, Number = "12" }));
        var second = new SortableItem { ID = 0, Number = "12" };
        Assert.True(list.Add(second));
        Assert.Equal(1, second.ID);
        Assert.Equal("002", second.Name);
        Assert.Equal("13", second.Number);
        var third = new SortableItem { ID = 2, Name = "002", Number = "A" };
        Assert.True(list.Add(third));
        Assert.Equal("003", third.Name);
    }

    [Fact]
    public void AddRefusesNullAndAFullCollection() {
        var list = new NumberedCollection("D3", 1);
        Assert.False(list.Add(null));
        Assert.True(list.Add(new SortableItem()));
        Assert.False(list.Add(new SortableItem()));
        Assert.Single(list);
    }

    // A text number gets "1" appended while it is taken.
    [Fact]
    public void TakenTextNumberGetsOneAppended() {
        var list = new NumberedCollection("D3", 3);
        list.Add(new SortableItem { Number = "A" });
        var second = new SortableItem { Number = "A" };
        list.Add(second);
        Assert.Equal("A1", second.Number);
    }

    // The comparer puts names in ascending order for Ascending, and each call flips the direction.
    [Fact]
    public void ToggleSortFlipsDirection() {
        var list = new NumberedCollection("D3", 3);
        list.Add(new SortableItem { Name = "a" });
        list.Add(new SortableItem { Name = "c" });
        list.Add(new SortableItem { Name = "b" });
        list.ToggleSort();
        Assert.Equal("abc", string.Concat(list.Cast<SortableItem>().Select(i => i.Name)));
        list.ToggleSort();
        Assert.Equal("cba", string.Concat(list.Cast<SortableItem>().Select(i => i.Name)));
    }

    // ParameterCatalog: eleven groups in display order; the third frequency item is A2, max 175.
    [Fact]
    public void CatalogHasElevenGroupsInOrder() {
        var groups = ParameterCatalog.BuildParameterCatalog(null);
        Assert.Equal(new[] { 2, 4, 2, 2, 3, 3, 2, 3, 3, 6, 6 }, groups.Select(g => g.Items.Count).ToArray());
        SignalLevelSetting a2 = groups[7].Items[2];
        Assert.Equal(ParameterDefinitions.ParameterId.FrequencyA2, a2.RfItemId);
        Assert.Equal(175, a2.Maximum);
        Assert.Equal(1, groups[6].Items[0].Minimum);
    }

    // ToneSettings: a frequency in range is stored in tenths; other text gives the default key.
    [Fact]
    public void ParseToneReadsFrequencyInTenths() {
        SignalKey key = ToneSettings.ParseTone("88.59");
        Assert.Equal(1, key.ToneType);
        Assert.Equal(885, key.ToneFrequency);
        SignalKey none = ToneSettings.ParseTone("300");
        Assert.Equal(0, none.ToneType);
        Assert.Equal(670, none.ToneFrequency);
        Assert.Equal(23, none.ToneCode);
    }

    [Fact]
    public void FrequencyRangeIsInclusive() {
        Assert.True(ToneSettings.IsFrequency("60"));
        Assert.True(ToneSettings.IsFrequency("260.0"));
        Assert.False(ToneSettings.IsFrequency("59.9"));
        Assert.True(ToneSettings.IsNoneTone(""));
        Assert.True(ToneSettings.IsNoneTone(ToneSettings.NoneLabel));
    }

    // DocumentStorage: content of 48 bytes or less, or without the signature, is refused before
    // any decryption.
    [Fact]
    public void ImportRefusesShortOrUnsignedContent() {
        Assert.False(DocumentStorage.TryImportDocument(null, "", new byte[48], out ViewFactory doc));
        Assert.Null(doc);
        Assert.False(DocumentStorage.TryImportDocument(null, "", new byte[64], out doc));
        Assert.False(DocumentStorage.TryImportDocument(null, "", null, out doc));
    }
}
