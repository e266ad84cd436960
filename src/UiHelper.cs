/*
 * LoadDefaultFont caches the configured font at 9 points. ApplyFontRecursively then walks a
 * control tree and gives every control that font's family while keeping its own size, style and
 * unit. The startup path text and caption colors are computed once at type initialization, and
 * GetWindowDC and ReleaseDC are imported from user32.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

internal sealed class UiHelper
{
    private static System.Drawing.Font defaultFont;
    public static string startupPathText = string.Format(ResourceStrings.Resolve(323548231), System.Windows.Forms.Application.StartupPath);
    public static System.Drawing.Color activeCaptionColor = System.Drawing.SystemColors.ActiveCaption;
    public static System.Drawing.Color inactiveCaptionColor = System.Drawing.SystemColors.InactiveCaption;

    [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "GetWindowDC")]
    public static extern System.IntPtr GetWindowDC(System.IntPtr hWnd);

    [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "ReleaseDC")]
    public static extern int ReleaseDC(System.IntPtr hWnd, System.IntPtr hDC);

    /// <summary>
    /// If the font cannot be created, the exception is swallowed, null is returned and any
    /// previously cached font stays in place.
    /// </summary>
    public static System.Drawing.Font LoadDefaultFont()
    {
        try
        {
            System.Drawing.Font font = new System.Drawing.Font(JALBETIX.TR8500.Properties.Settings.Default.UseFont, 9.0F);
            defaultFont = font;
            System.Drawing.Font result = defaultFont;
            return result;
        }
        catch
        {
        }

        return null;
    }

    /// <summary>
    /// Needs a successful LoadDefaultFont first. A null cached font throws on the first control,
    /// and the swallowed exception leaves that control and all remaining ones unchanged.
    /// </summary>
    public static void ApplyFontRecursively(System.Windows.Forms.Control.ControlCollection controls)
    {
        try
        {
            foreach (System.Windows.Forms.Control control in controls)
            {
                System.Drawing.Font font = control.Font;
                control.Font = new System.Drawing.Font(defaultFont.Name, font.Size, font.Style, font.Unit, ((byte)(1)));
                System.Windows.Forms.Control.ControlCollection children = control.Controls;
                if (children.Count > 0)
                {
                    ApplyFontRecursively(children);
                }
            }
        }
        catch
        {
        }
    }
}
