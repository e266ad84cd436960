using System;

/// <summary>
/// Plain settings record; every accessor is virtual so derived records can override reads and
/// writes one at a time.
/// </summary>
public class ItemRecord
{
    private string m_strName;
    // The status block writes and reads its value at offset 0, so a record starts with one.
    private ColorSet m_colors = new ColorSet();
    private int m_iNumber;
    private string m_strCode;
    private int m_iPriority;
    private int m_iPosition;
    private int m_iLength;
    private int m_iDepth;
    private int m_iOffset;
    private int m_iStep;
    private int m_iLimit;
    private int m_iCapacity;
    private bool m_bIsActive;
    private bool m_bIsEnabled;
    private bool m_bIsReadOnly;
    private string m_strTag;
    private string m_strDescription;
    private decimal m_dRatio;
    private int m_iOrdinal;
    private int m_iScore;
    private int m_iTotal;
    private bool m_bIsRequired;
    private int m_iWeight;
    private int m_iIndex;
    private bool m_bIsHidden;
    private int m_iLevel;
    /// <summary>
    /// Signed byte, so the range is -128 to 127.
    /// </summary>
    private sbyte m_sbSignedValue;
    private int m_iRank;
    private int m_iBaudRate;

    public virtual string Name()
    {
        return m_strName;
    }

    public virtual void SetName(string value)
    {
        m_strName = value;
    }

    public virtual ColorSet Colors()
    {
        return m_colors;
    }

    public virtual void SetColors(ColorSet value)
    {
        m_colors = value;
    }

    public virtual int Number()
    {
        return m_iNumber;
    }

    public virtual void SetNumber(int value)
    {
        m_iNumber = value;
    }

    public virtual string Code()
    {
        return m_strCode;
    }

    public virtual void SetCode(string value)
    {
        m_strCode = value;
    }

    public virtual int Priority()
    {
        return m_iPriority;
    }

    public virtual void SetPriority(int value)
    {
        m_iPriority = value;
    }

    public virtual int Position()
    {
        return m_iPosition;
    }

    public virtual void SetPosition(int value)
    {
        m_iPosition = value;
    }

    public virtual int Length()
    {
        return m_iLength;
    }

    public virtual void SetLength(int value)
    {
        m_iLength = value;
    }

    public virtual int Depth()
    {
        return m_iDepth;
    }

    public virtual void SetDepth(int value)
    {
        m_iDepth = value;
    }

    public virtual int Offset()
    {
        return m_iOffset;
    }

    public virtual void SetOffset(int value)
    {
        m_iOffset = value;
    }

    public virtual int Step()
    {
        return m_iStep;
    }

    public virtual void SetStep(int value)
    {
        m_iStep = value;
    }

    public virtual int Limit()
    {
        return m_iLimit;
    }

    public virtual void SetLimit(int value)
    {
        m_iLimit = value;
    }

    public virtual int Capacity()
    {
        return m_iCapacity;
    }

    public virtual void SetCapacity(int value)
    {
        m_iCapacity = value;
    }

    public virtual bool IsActive()
    {
        return m_bIsActive;
    }

    public virtual void SetIsActive(bool value)
    {
        m_bIsActive = value;
    }

    public virtual bool IsEnabled()
    {
        return m_bIsEnabled;
    }

    public virtual void SetIsEnabled(bool value)
    {
        m_bIsEnabled = value;
    }

    public virtual bool IsReadOnly()
    {
        return m_bIsReadOnly;
    }

    public virtual void SetIsReadOnly(bool value)
    {
        m_bIsReadOnly = value;
    }

    public virtual string Tag()
    {
        return m_strTag;
    }

    public virtual void SetTag(string value)
    {
        m_strTag = value;
    }

    public virtual string Description()
    {
        return m_strDescription;
    }

    public virtual void SetDescription(string value)
    {
        m_strDescription = value;
    }

    public virtual decimal Ratio()
    {
        return m_dRatio;
    }

    public virtual void SetRatio(decimal value)
    {
        m_dRatio = value;
    }

    public virtual int Ordinal()
    {
        return m_iOrdinal;
    }

    public virtual void SetOrdinal(int value)
    {
        m_iOrdinal = value;
    }

    public virtual int Score()
    {
        return m_iScore;
    }

    public virtual void SetScore(int value)
    {
        m_iScore = value;
    }

    public virtual int Total()
    {
        return m_iTotal;
    }

    public virtual void SetTotal(int value)
    {
        m_iTotal = value;
    }

    public virtual bool IsRequired()
    {
        return m_bIsRequired;
    }

    public virtual void SetIsRequired(bool value)
    {
        m_bIsRequired = value;
    }

    public virtual int Weight()
    {
        return m_iWeight;
    }

    public virtual void SetWeight(int value)
    {
        m_iWeight = value;
    }

    public virtual int Index()
    {
        return m_iIndex;
    }

    public virtual void SetIndex(int value)
    {
        m_iIndex = value;
    }

    public virtual bool IsHidden()
    {
        return m_bIsHidden;
    }

    public virtual void SetIsHidden(bool value)
    {
        m_bIsHidden = value;
    }

    public virtual int Level()
    {
        return m_iLevel;
    }

    public virtual void SetLevel(int value)
    {
        m_iLevel = value;
    }

    public virtual sbyte SignedValue()
    {
        return m_sbSignedValue;
    }

    public virtual void SetSignedValue(sbyte value)
    {
        m_sbSignedValue = value;
    }

    public virtual int Rank()
    {
        return m_iRank;
    }

    public virtual void SetRank(int value)
    {
        m_iRank = value;
    }

    /// <summary>
    /// Kept only for the XML export and import (DocumentStorage); no device block carries it.
    /// </summary>
    public virtual int BaudRate()
    {
        return m_iBaudRate;
    }

    public virtual void SetBaudRate(int value)
    {
        m_iBaudRate = value;
    }
}
