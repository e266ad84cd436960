/*
 * Holds Bank items in a bounded list and gives each one an ID and a name that no other item in the
 * list has yet. TryAdd is the guarded way in: it checks for room, replaces a clashing ID and a
 * missing or clashing name, sets the owner and appends. The lookups scan the list in order and
 * return the first match.
 */
#region NameSpaces
using System;
using System.Collections;
using System.Collections.Generic;
#endregion

public sealed class RecordCollection : CollectionBase
{
  private string m_strFormat;
  private int m_iFirstParam;
  private int m_iParamsSize;

  public RecordCollection(string strFormat, int iBegin, int iParamsSize)
  {
    this.m_strFormat = strFormat;
    this.m_iFirstParam = iBegin;
    this.m_iParamsSize = iParamsSize;

    InnerList.Clear();
  }

  /// <summary>
  /// Room is measured against m_iFirstParam, not against the size GetCapacity reports.
  /// </summary>
  public bool HasCapacity()
  {
    if (InnerList != null && (InnerList.Count < this.m_iFirstParam))
    {
      return true;
    }
    return false;
  }
  internal int GetCapacity()
  {
    return m_iParamsSize;
  }
  public bool TryAdd(Bank pHarmonic)
  {
    try
    {
      if (HasCapacity() == true)
      {
        int iID = pHarmonic.ID;
        string strName = pHarmonic.Name;

        // With fewer than m_iFirstParam items present, at least one ID in 0..m_iFirstParam-1 is
        // free, so this scan always stops on a free one. With IDs 0, 1 and 3 taken it picks 2.
        if (IdExists(iID) == true)
        {
          iID = 0;
          while (iID < this.m_iFirstParam)
          {
            if (IdExists(iID) != true)
            {
              break;
            }
            iID++;
          }
        }
        if (String.IsNullOrEmpty(strName) == true)
        {
          // Derived names are 1-based: with format "000" and ID 4 the name is "005".
          strName = (iID + 1).ToString(m_strFormat);
        }

        if (NameExists(strName) == true)
        {
          // Tries 1, 2, ... in the same format and takes the first unused one. As with IDs, there
          // are fewer items than candidates, so one is free.
          for (int j = 1; j <= this.m_iFirstParam; j++)
          {
            strName = j.ToString(m_strFormat);
            if (NameExists(strName) != true)
            {
              break;
            }
          }
        }
        pHarmonic.ID = iID;
        pHarmonic.Name = strName;
        pHarmonic.SetOwner(this);

        InnerList.Add(pHarmonic);
        return true;
      }
    }
    catch
    {
    }
    // Any exception during the add, such as a null argument, ends here as false, and so does a
    // full list.
    return false;
  }

  public bool NameExists(string strName)
  {
    foreach (Bank machineParam in InnerList)
    {
      if (machineParam.Name.Equals(strName) == true)
      {
        return true;
      }
    }
    return false;
  }

  public bool IdExists(int iID)
  {
    foreach (Bank machineParam in InnerList)
    {
      int iTestID = machineParam.ID;
      if (iTestID.Equals(iID) == true)
      {
        return true;
      }
    }
    return false;
  }

  public Bank FindByName(string strName)
  {
    foreach (Bank machineParam in InnerList)
    {
      if (machineParam.Name.Equals(strName) == true)
      {
        Bank pR = machineParam;
        return pR;
      }
    }
    return null;
  }

  public Bank FindById(int iID)
  {
    foreach (Bank machineParam in InnerList)
    {
      int iTestID = machineParam.ID;
      if (iTestID.Equals(iID) == true)
      {
        Bank pR = machineParam;
        return pR;
      }
    }
    return null;
  }

  public int IndexOf(Bank machineParam)
  {
    return InnerList.IndexOf(machineParam);
  }
  public List<Bank> ToList()
  {
    Bank machineParam = null;
    List<Bank> result = new List<Bank>();
    foreach (Bank currentParam in InnerList)
    {
      machineParam = currentParam;
      result.Add(machineParam);
    }
    return result;
  }
  public void Sort()
  {
    if (Count > 1)
    {
      // Uses the items' own default comparison.
      InnerList.Sort();
    }
  }
  public void Remove(Bank pParam)
  {
    InnerList.Remove(pParam);
  }
}
