/*
 * Event arguments carrying one CacheEntry, set at construction and returned unchanged by GetEntry.
 */
using System;

/// <summary>
///     事件参数
/// </summary>
public sealed class EntryChangedArgs : EventArgs {
    private CacheEntry entry;

    public EntryChangedArgs(CacheEntry newItems) {
        entry = newItems;
    }

    /// <summary>
    ///     返回选择的内容
    /// </summary>
    public CacheEntry GetEntry() {
        return entry;
    }
}
