/*
 * Keeps a capped list of Entry pages whose Id and Name are made unique when added. TryAdd checks
 * capacity with HasRoom, replaces a clashing Id or a blank or clashing Name using IdExists and
 * NameExists, sets this collection as the entry's owner, then appends it. The lookup, listing,
 * sort and remove methods all scan or change that same inner list.
 */
using System;
using System.Collections;
using System.Collections.Generic;

public sealed class PageCollection : CollectionBase
{
    /// <summary>
    /// Numeric format string that turns a 1-based counter into a generated page name.
    /// </summary>
    string _IDFormat;
    /// <summary>
    /// Capacity cap. It also bounds the ranges searched for a free Id and a free generated name.
    /// </summary>
    int _MaxCount;
    int _LengthLimit;

    public PageCollection(String idFormat, int maxCount, int lengthLimit)
    {
        _IDFormat = idFormat;
        _MaxCount = maxCount;
        _LengthLimit = lengthLimit;
        this.InnerList.Clear();
    }

    /// <summary>
    /// True only while the count is strictly below _MaxCount, so a cap of 0 accepts nothing.
    /// </summary>
    public bool HasRoom()
    {
        if (this.InnerList != null)
        {
            if (this.InnerList.Count < _MaxCount)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>取得長度限制。</summary>
    /// <returns>資訊。</returns>
    internal int GetLengthLimit()
    {
        return _LengthLimit;
    }
    /// <summary>新增Entry。(ID重複或名稱重複、空白時會自動產生。)</summary>
    /// <param name="entry">Entry。</param>
    /// <returns></returns>
    public bool TryAdd(Entry entry)
    {
        try
        {
            if (!HasRoom())
            {
                return false;
            }

            int i = entry.Id;
            string pageName = entry.Name;
            // HasRoom guaranteed fewer than _MaxCount entries, so at least one Id from 0 to
            // _MaxCount - 1 is unused and this scan stops on it. For example, with entries 0 and 1
            // and an incoming Id of 1, it settles on 2.
            if (IdExists(i))
            {
                i = 0;
                while (i < _MaxCount)
                {
                    if (!IdExists(i))
                    {
                        break;
                    }
                    i++;
                }
            }
            // A blank name is built from the final Id plus one: with Id 2 and a format of "00", it
            // becomes "03".
            if (string.IsNullOrEmpty(pageName))
            {
                pageName = (i + 1).ToString(_IDFormat);
            }
            // A clashing name is replaced by trying 1, 2, 3 and so on in the same format, stopping
            // at the first unused name.
            if(NameExists(pageName))
            {
                for (int j = 1; j <= _MaxCount; j++)
                {
                    pageName = j.ToString(_IDFormat);
                    if (!NameExists(pageName))
                    {
                        break;
                    }
                }
            }

            entry.Id = i;
            entry.Name = pageName;
            entry.SetOwner(this);
            this.InnerList.Add(entry);
            return true;
        }
        catch
        {

        }
        return false;
    }

    /// <summary>查詢是否已存在某名稱的頁面。</summary>
    /// <param name="pageName">頁面名稱。</param>
    /// <returns>是否存在。</returns>
    public bool NameExists(string pageName)
    {
        // string.Equals compares ordinally and is case-sensitive. FindByName matches the same way
        // and returns the first hit.
        foreach(Entry entry in  this.InnerList)
        {
            if(entry.Name.Equals(pageName))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>查詢是否已存在某ID的頁面。</summary>
    /// <param name="pageID">頁面ID。</param>
    /// <returns>是否存在。</returns>
    public bool IdExists(int pageID)
    {
        foreach (Entry entry in this.InnerList)
        {
            if (entry.Id.Equals(pageID))
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>取得某名稱的頁面。</summary>
    /// <param name="pageName">頁面名稱。</param>
    /// <returns></returns>
    public Entry FindByName(string pageName)
    {
        foreach(Entry entry in this.InnerList)
        {
            if (entry.Name.Equals(pageName))
            {
                Entry result = entry;
                return result;
            }
        }
        return null;
    }
    /// <summary>取得某ID的頁面。</summary>
    /// <param name="pageID">頁面ID。</param>
    /// <returns></returns>
    public Entry FindById(int pageID)
    {
        foreach (Entry entry in this.InnerList)
        {
            if (entry.Id.Equals(pageID))
            {
                Entry result = entry;
                return result;
            }
        }
        return null;
    }

    /// <summary>取得某頁面的索引。</summary>
    /// <param name="entry">頁面。</param>
    /// <returns>索引。</returns>
    public int IndexOfPage(Entry entry)
    {
        return this.InnerList.IndexOf(entry);
    }

    /// <summary>取得所有頁面。</summary>
    /// <returns>頁面列表。</returns>
    public List<Entry> GetAllPages()
    {
        // A new list is returned, so callers can add to it or remove from it without changing the
        // collection, though the Entry objects are shared.
        List<Entry> result = new List<Entry>();
        foreach (Entry entry in this.InnerList)
        {
            result.Add(entry);
        }
        return result;
    }
    /// <summary>取得頁面名稱列表。</summary>
    /// <param name="exceptPageID">需排除的頁面ID。</param>
    /// <returns>頁面名稱列表。</returns>
    public List<string> GetPageNames(int exceptPageID)
    {
        List<string> result = new List<string>();
        // When the excluded Id equals the default group Id, every name is listed. Otherwise a
        // resource text goes first and the page with that Id is left out.
        if (exceptPageID == ItemGroup.GetDefaultGroupId())
        {
            foreach (Entry entry in this.InnerList)
            {
                result.Add(entry.Name);
            }
        }
        else
        {
            result.Add(ResourceText.GetText(8216));
            foreach (Entry entry in this.InnerList)
            {
                if (entry.Id != exceptPageID)
                {
                    result.Add(entry.Name);
                }
            }
        }
        return result;
    }
    /// <summary>排序。</summary>
    public void SortPages()
    {
        if (this.Count > 1)
        {
            // The inner list sorts with its default comparer, so the order comes from the
            // elements' own comparison.
            this.InnerList.Sort();
        }
    }
    /// <summary>刪除某頁面。</summary>
    /// <param name="entry">頁面。</param>
    public void RemovePage(Entry entry)
    {
        this.InnerList.Remove(entry);
    }
}
