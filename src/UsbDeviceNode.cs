using JALBETIX.TR8500.BaseClass;
using System.Reflection;

public sealed class UsbDeviceNode
{
    private string mProductName;

    private string mProductNameDisp;

    private string mVersion;

    private string mLiShuFileName;

    private JALBETIX.IO.USB.DeviceInfo mUSBDeviceInfo;

    private ChannelTone[] mRsm12Modes;

    private bool mNeedCalibration;

    private bool mSubDataIsBenefitToSend;

    private bool mCloseOpSync;

    private bool mUseClearModerMask;

    private bool mIsOnly8500;

    private bool mIsCompen;

    private FunctionEntry[] mOptionSet;

    private UsbDeviceNode mParent;

    /// <summary>
    /// Describes one supported radio model: its USB identity, the modes it accepts, and flags that
    /// other code reads through the Get methods below.
    /// </summary>
    public UsbDeviceNode(JALBETIX.IO.USB.DeviceInfo usbInfo, string name, string lishuFileName, string ver, ChannelTone[] modes, bool needCailbration, FunctionEntry[] opSet, UsbDeviceNode parent = null, bool subDataIsBenefitToSend = false, bool closeOpSync = true, bool useClearModerMask = true, bool IsOnly8500 = false, bool isCompen=false ,string nameDisp="")
    {
        this.ProductName = name;
        this.mLiShuFileName = lishuFileName;
        this.mVersion = ver;
        this.mUSBDeviceInfo = usbInfo;
        this.Parent = parent;
        this.mRsm12Modes = modes;
        // The option set is kept only when calibration is needed; otherwise it is null, so
        // GetSubConfigs callers must handle null.
        this.mNeedCalibration = needCailbration;
        if (needCailbration)
        {
            this.mOptionSet = opSet;
        }
        else
        {
            this.mOptionSet = null;
        }

        this.mSubDataIsBenefitToSend = subDataIsBenefitToSend;
        this.mCloseOpSync = closeOpSync;
        this.mUseClearModerMask = useClearModerMask;
        this.mIsOnly8500 = IsOnly8500;
        this.mIsCompen = isCompen;
        // An empty or null display name falls back to the product name, so ProductNameDisp is
        // never left empty when name is set.
        if (string.IsNullOrEmpty(nameDisp))
        {
            this.ProductNameDisp = name;
        }
        else
        {
            this.ProductNameDisp = nameDisp;
        }
    }

    public string ProductName
    {
        get { return this.mProductName;}
        private set { this.mProductName = value; }
    }

    public string ProductNameDisp
    {
        get { return this.mProductNameDisp; }
        private set { this.mProductNameDisp = value; }
    }

    internal string GetDescription()
    {
        return this.mVersion;
    }

    private void setVersion(string ver) 
    {
        this.mVersion = ver;
    }

    internal string GetSerialNumber()
    {
        return this.mLiShuFileName;
    }

    private void setLiShuFileName(string liShuFileName)
    {
        this.mLiShuFileName = liShuFileName;
    }

    internal JALBETIX.IO.USB.DeviceInfo GetDeviceInfo()
    {
        return this.mUSBDeviceInfo;
    }

    private void setUSBDeviceInfo(JALBETIX.IO.USB.DeviceInfo usbInfo) 
    {
        this.mUSBDeviceInfo = usbInfo;
    }

    /// <summary>
    /// Returns the array passed to the constructor; FindInterface and HasInterface read its Length,
    /// so a null array there throws.
    /// </summary>
    internal ChannelTone[] GetInterfaces()
    {
        return this.mRsm12Modes;
    }

    private void setRsm12Modes(ChannelTone[] modes)
    {
        this.mRsm12Modes = modes;
    }

    internal bool GetIsEnabled() 
    {
        return this.mNeedCalibration;
    }

    private void setNeedCalibration(bool need) 
    {
        this.mNeedCalibration = need;
    }

    internal bool GetIsHidden()
    {
        return this.mSubDataIsBenefitToSend;
    }

    private void setSubDataIsBenefitToSend(bool benefit)
    {
        this.mSubDataIsBenefitToSend = benefit;
    }

    internal bool GetIsDefault() 
    {
        return this.mCloseOpSync;
    }

    private void setCloseOpSync(bool close) 
    {
        this.mCloseOpSync = close;
    }

    internal bool GetIsLocked()
    {
        return this.mUseClearModerMask;
    }

    private void setUseClearModerMask(bool use)
    {
        this.mUseClearModerMask = use;
    }

    internal bool GetIsVerbose()
    {
        return this.mIsOnly8500;
    }

    private void setIsOnly8500(bool only8500)
    {
        this.mIsOnly8500 = only8500;
    }

    internal bool GetIsTracing()
    {
        return this.mIsCompen;
    }

    private void setIsCompen(bool compen)
    {
        this.mIsCompen = compen;
    }

    internal FunctionEntry[] GetSubConfigs()
    {
        return this.mOptionSet;
    }

    private void setOptionSet(FunctionEntry[] opSet)
    {
        this.mOptionSet = opSet;
    }

    public UsbDeviceNode Parent
    {
        get { return this.mParent; }
        private set { this.mParent = value; }
    }

    /// <summary>
    /// Returns the first mode entry that accepts this mode and version, or null when none matches;
    /// order of the array decides which wins on duplicates.
    /// </summary>
    public ChannelTone FindInterface(int mode, int version) 
    {
        for (int i = 0; i < this.GetInterfaces().Length; i++)
        {
            if (this.GetInterfaces()[i].Matches(mode, version))
            {
                return this.GetInterfaces()[i];
            }
        }
        return null;
    }

    /// <summary>
    /// 检查model是否支持此mode
    /// </summary>
    /// <param name="mode"></param>
    /// <param name="version"></param>
    /// <returns></returns>
    internal bool HasInterface(int mode, int version) 
    {
        for (int i = 0; i < this.GetInterfaces().Length; i++)
        {
            if (this.GetInterfaces()[i].Matches(mode, version))
            {
                return true;
            }
        }
        return false;    
    }

    public override string ToString()
    {
        return ProductName;
    }
}
