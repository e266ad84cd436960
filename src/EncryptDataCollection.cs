using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Windows.Forms;
using JALBETIX.TR8500.BaseClass.Datas;

/// <summary>
/// Bounded list of encryption entries that hands out free ids, numbers and names when an entry is
/// added.
/// </summary>
public sealed class EncryptDataCollection : CollectionBase
{
    private string m_strNumberFormat;
    private int m_iMaxCount;
    private int m_iStartIndex;
    private int[] m_iBounds;
    private KeyMode m_layout;
    private bool m_bViewNameAsc = true;

    public EncryptDataCollection(string strFormatName, int iMaximum, KeyMode layout, int iStartIndex, int[] channelLength)
    {
        SetNumberFormat(strFormatName);
        SetMaxCount(iMaximum);
        SetLayout(layout);
        SetStartIndex(iStartIndex);
        SetBounds(channelLength);
        InnerList.Clear();
    }

    public string NumberFormat()
    {
        return m_strNumberFormat;
    }

    protected void SetNumberFormat(string strFormatName)
    {
        m_strNumberFormat = strFormatName;
    }

    public int MaxCount()
    {
        return m_iMaxCount;
    }

    protected void SetMaxCount(int iMaximum)
    {
        m_iMaxCount = iMaximum;
    }

    public int StartIndex()
    {
        return m_iStartIndex;
    }

    protected void SetStartIndex(int iStartIndex)
    {
        m_iStartIndex = iStartIndex;
    }

    public int[] Bounds()
    {
        return m_iBounds;
    }

    protected void SetBounds(int[] channelLength)
    {
        m_iBounds = channelLength;
    }

    /// <summary>
    /// True while there is still room, that is while Count is below MaxCount; Add relies on this
    /// meaning.
    /// </summary>
    public bool IsFull()
    {
        return InnerList.Count < MaxCount();
    }

    public KeyMode Layout()
    {
        return m_layout;
    }

    protected void SetLayout(KeyMode layout)
    {
        m_layout = layout;
    }

    /// <summary>
    /// Bounds holds at least two values, with index 0 as the lowest allowed number and index 1 as
    /// the highest.
    /// </summary>
    public int ClampToBounds(int length)
    {
        int iLength = length;
        if (iLength < Bounds()[0])
            iLength = Bounds()[0];
        else if (iLength > Bounds()[1])
            iLength = Bounds()[1];
        return iLength;
    }


    /// <summary>
    /// Create an EncryptData.
    /// </summary>
    public EncryptData CreateEncryptData()
    {
        EncryptData EncryptData = new EncryptData();
        return EncryptData;
    }

    /// <summary>
    /// Add a EncryptData. 
    /// </summary>
    /// <param name="EncryptData"></param>
    /// <returns></returns>
    public bool Add(EncryptData EncryptData)
    {
        try
        {
            if (null != EncryptData)
            {
                // When there is no room, the entry is not added and false is returned.
                if (IsFull())
                {
                    int iID = EncryptData.ID;
                    int iNumber = EncryptData.Number;
                    string strName = EncryptData.Name;
                    // The entry's own id is kept unless it is taken, and then the lowest free id
                    // from 0 upward is used.
                    int iCount = iID;
                    if (ContainsId(iCount))
                    {
                        for (iCount = 0; iCount < this.MaxCount(); iCount++)
                        {
                            if (false == ContainsId(iCount))
                                break;
                        }
                    }

                    // Numbers below the lower bound are lifted to it before the duplicate check.
                    if (iNumber < Bounds()[0])
                    {
                        iNumber = Bounds()[0];
                    }
                    if (ContainsNumber(iNumber))
                    {
                        iNumber = Bounds()[0];
                        // Searches from the lower bound up to but not including the upper bound;
                        // if all are taken, the upper bound is used even if it is in use.
                        for (; iNumber < Bounds()[1]; iNumber++)
                        {
                            if (false == ContainsNumber(iNumber))
                            {
                                break;
                            }
                        }
                    }
                    if (String.IsNullOrEmpty(strName))
                    {
                        // Default names come from the id plus one, so id 0 with format "000" gives
                        // "001".
                        strName = (iCount + 1).ToString(NumberFormat());
                    }
                    if (ContainsName(strName))
                    {
                        // Tries names 1 to MaxCount in the number format; if all are taken, the
                        // last one tried is kept.
                        for (int recursi = 1; recursi <= this.MaxCount(); recursi++)
                        {
                            strName = recursi.ToString(NumberFormat());
                            if (false == ContainsName(strName))
                            {
                                break;
                            }
                        }
                    }

                    // Writes the chosen id, number and name back into the caller's object before
                    // it is stored.
                    EncryptData.ID = iCount;
                    EncryptData.Number = iNumber;
                    EncryptData.Name = strName;
                    InnerList.Add(EncryptData);

                    return true;
                }

            }
        }
        catch
        {
        }
        return false;
    }

    /// <summary>
    /// Remove a EncryptData.
    /// </summary>
    /// <param name="EncryptData"></param>
    public void Remove(EncryptData EncryptData)
    {
        InnerList.Remove(EncryptData);
    }

    /// <summary>
    /// Judge whether a index has exist.
    /// </summary>
    /// <param name="iID"></param>
    /// <returns>If exist return true else return false.</returns>
    public bool ContainsId(int iID)
    {
        foreach (EncryptData encrypt in InnerList)
        {
            if (encrypt.ID == iID)
                return true;
        }
        return false;
    }

    /// <summary>
    /// Judge whether a number has exist.
    /// </summary>
    /// <param name="iDisplayIndex"></param>
    /// <returns>If exist return true else return false.</returns>
    public bool ContainsNumber(int iDisplayIndex)
    {
        foreach (EncryptData encrypt in InnerList)
        {
            if (encrypt.Number == iDisplayIndex)
                return true;
        }
        return false;
    }

    /// <summary>
    /// Judge whether a name has exist.
    /// </summary>
    /// <param name="strName"></param>
    /// <returns>If exist return true else return false.</returns>
    public bool ContainsName(string strName)
    {
        foreach (EncryptData encrypt in InnerList)
        {
            if (encrypt.Name == strName)
                return true;
        }
        return false;
    }

    /// <summary>
    /// Get a EncryptData.
    /// </summary>
    /// <param name="iID"></param>
    /// <returns>If find index return the EncryptData else return null.</returns>
    public EncryptData FindById(int iID)
    {
        foreach (EncryptData encrypt in InnerList)
        {
            if (encrypt.ID == iID)
                return encrypt;
        }
        return null;
    }

    /// <summary>
    /// Get a EncryptData.
    /// </summary>
    /// <param name="iDisplayIndex"></param>
    /// <returns>If find number return the EncryptData else return null.</returns>
    public EncryptData FindByNumber(int iDisplayIndex)
    {
        foreach (EncryptData encrypt in InnerList)
        {
            if (encrypt.Number == iDisplayIndex)
                return encrypt;
        }
        return null;
    }

    /// <summary>
    /// Get a EncryptData.
    /// </summary>
    /// <param name="strName"></param>
    /// <returns>If find name return the EncryptData else return null.</returns>
    public EncryptData FindByName(string strName)
    {
        foreach (EncryptData encrypt in InnerList)
        {
            if (encrypt.Name == strName)
                return encrypt;
        }
        return null;
    }

    /// <summary>
    /// Get a List about EncryptData.
    /// </summary>
    public List<EncryptData> GetAdjacentDuplicates()
    {
        List<EncryptData> List = new List<EncryptData>(); 
        foreach (EncryptData encrypt in InnerList)
        {
            List.Add(encrypt);
        }
        return List;
    }

    /// <summary>
    /// Get a List about EncryptData with none.
    /// </summary>
    public List<EncryptData> GetWithDefault()
    {
        List<EncryptData> List = new List<EncryptData>();
        EncryptData encrypt = new EncryptData();
        encrypt.Number = 255;
        encrypt.Name = ResourceText.GetText(1824);
        List.Add(encrypt);
        foreach (EncryptData encrypt1 in InnerList)
        {
            List.Add(encrypt1);
        }
        return List;
    }


    /// <summary>
    /// Each call sorts by name in the current direction and then flips it, so the first call gives
    /// ascending order; with one entry or none, nothing happens.
    /// </summary>
    public void ToggleSortOrder()
    {
        if (Count > 1)
        {
            if (m_bViewNameAsc)
                InnerList.Sort(new SortOrderComparer(SortOrder.Ascending));
            else
                InnerList.Sort(new SortOrderComparer(SortOrder.Descending));

            m_bViewNameAsc = !m_bViewNameAsc;
        }
    }

    public sealed class SortOrderComparer : IComparer
    {
        /// <summary>
        /// The static factor is shared by every comparer, so the direction set by the most recently
        /// created one applies to all of them.
        /// </summary>
        private static int factor = 1;
        public SortOrderComparer(SortOrder sortFashion)
        {
            if (sortFashion == SortOrder.Descending)
            {
                factor = (int)-1;
            }
            else if (sortFashion == SortOrder.Ascending)
            {
                factor = 1;
            }
        }

        public int Compare(Object x, Object y)
        {
            EncryptData x_ = (EncryptData)x;
            EncryptData y_ = (EncryptData)y;

            if ((null != x)
                && (null != y))
                return x_.Name.CompareTo(y_.Name) * factor;
            // When either value is null, 1 is returned no matter the order of the arguments.
            return 1;
        }
    }


}
