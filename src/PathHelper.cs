/*
 * Builds per-user, machine-wide and log folder paths from the Personal and CommonApplicationData
 * special folders, adding the application's company and product names when they are set. Each path
 * is cached in a static field after it is first built. Every call checks the folder on disk and
 * creates it if it is missing. Log file paths are formatted from the log folder, a name and two
 * integers, and four accessors return fixed resolved strings.
 */
using System;
using System.IO;
using System.Windows.Forms;

internal sealed class PathHelper
{
    /// <summary>
    /// Null or whitespace means the path has not been built yet; once set, the path is reused for
    /// the life of the process.
    /// </summary>
    private static string userDataFolder;
    private static string commonDataFolder;
    private static string logFolder;

    public static string GetUserDataFolder()
    {
        if (string.IsNullOrWhiteSpace(userDataFolder))
        {
            // The same resolved string follows each appended segment, so later segments are
            // concatenated without adding anything between them.
            userDataFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + ResourceStrings.Resolve(323548975);
            if (!string.IsNullOrWhiteSpace(System.Windows.Forms.Application.CompanyName))
            {
                userDataFolder = userDataFolder + System.Windows.Forms.Application.CompanyName + ResourceStrings.Resolve(323548975);
            }

            if (!string.IsNullOrWhiteSpace(System.Windows.Forms.Application.ProductName))
            {
                userDataFolder = userDataFolder + System.Windows.Forms.Application.ProductName + ResourceStrings.Resolve(323548975);
            }
        }

        // Checked on every call, not just the first, so a folder removed while the program is
        // running is created again.
        if (!System.IO.Directory.Exists(userDataFolder))
        {
            System.IO.Directory.CreateDirectory(userDataFolder);
        }

        return userDataFolder;
    }

    public static string GetCommonDataFolder()
    {
        if (string.IsNullOrWhiteSpace(commonDataFolder))
        {
            commonDataFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + ResourceStrings.Resolve(323548975);
            if (!string.IsNullOrWhiteSpace(System.Windows.Forms.Application.CompanyName))
            {
                commonDataFolder = commonDataFolder + System.Windows.Forms.Application.CompanyName + ResourceStrings.Resolve(323548975);
            }

            if (!string.IsNullOrWhiteSpace(System.Windows.Forms.Application.ProductName))
            {
                commonDataFolder = commonDataFolder + System.Windows.Forms.Application.ProductName + ResourceStrings.Resolve(323548975);
            }

            // Unlike the user folder, the common path gets one more resolved suffix after the
            // product name.
            commonDataFolder += ResourceStrings.Resolve(323548983);
        }

        if (!System.IO.Directory.Exists(commonDataFolder))
        {
            System.IO.Directory.CreateDirectory(commonDataFolder);
        }

        return commonDataFolder;
    }

    public static string BuildLogFilePath(string name, int first, int second)
    {
        if (string.IsNullOrWhiteSpace(logFolder))
        {
            // Building the log folder also creates the user data folder, because the log folder
            // sits on top of it.
            logFolder = PathHelper.GetUserDataFolder();
            logFolder = logFolder + ResourceStrings.Resolve(323548988);
        }

        if (!System.IO.Directory.Exists(logFolder))
        {
            System.IO.Directory.CreateDirectory(logFolder);
        }

        string path = string.Format(ResourceStrings.Resolve(323547328), logFolder, name, first, second);
        return path;
    }

    public static string GetFirstText()
    {
        return ResourceStrings.Resolve(323547354);
    }

    public static string GetSecondText()
    {
        return ResourceStrings.Resolve(323547375);
    }

    public static string GetThirdText()
    {
        return ResourceStrings.Resolve(323547265);
    }

    public static string GetFourthText()
    {
        return ResourceStrings.Resolve(323547305);
    }
}
