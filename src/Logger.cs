/*
 * Appends timestamped text lines to a per-day log file in the common data folder. InitLogFile must
 * run first because it sets the path that LogLine writes to; every writing method ends in LogLine,
 * which reopens the file in append mode as UTF-8 for each line.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// ログユーティリティ
/// </summary>
static class Logger
{
    static string logFilePath;

    /// <summary>
    /// ログオンアウトファイルパス設定
    /// </summary>
    public static void InitLogFile()
    {
        // The file name embeds the day's long date string, so a new file starts each day and the
        // exact name follows the current culture's date format.
        string filename = string.Format( "LogonOut_{0}.log", DateTime.Today.ToLongDateString() );
        logFilePath = Path.Combine( PathHelper.GetCommonDataFolder(), filename );

        LogLine( "* Clear Log Old Log." );
    }

    public static void LogBreak()
    {
        LogLine( "> Edit Log." );
        LogEmptyLine();
    }

    public static bool IsEnabled()
    {
        return false;
    }

    public static void Log( bool value )
    {
    }

    public static void LogEnd()
    {
    }

    public static void ClearLog()
    {
    }

    private static string GetLogPrefix()
    {
        DateTime date = DateTime.Now;
        // Builds the time, a dot, the milliseconds padded to three digits and a tab; for example 7
        // ms gives ".007" after the time.
        string ret = date.ToLongTimeString() + "." + date.Millisecond.ToString("000") + "\t";

        return ret;
    }

    public static void ResetLog()
    {
    }

    public static void RotateLog()
    {
    }

    public static void CloseLog()
    {
    }

    public static void LogBytes( byte[] data )
    {
    }

    public static void LogException( Exception ex )
    {
        string prefix = GetLogPrefix();

        Logger.LogLine( prefix + ex.ToString() );

        // Socket errors get a second line with both the numeric error code and the SocketError
        // name.
        if ( ex is SocketException )
        {
            SocketException sock = ex as SocketException;
            if ( null != sock )
            {
                Logger.LogLine( string.Format( "SocketException ErrorCode:[{0}] SocketErrorCode:[{1}]", sock.ErrorCode.ToString(), sock.SocketErrorCode.ToString() ) );
            }
        }
    }

    /// <summary>
    /// ログ出力処理
    /// </summary>
    public static void LogLine( string logText )
    {
        string prefix = GetLogPrefix();

        using ( StreamWriter sw = new StreamWriter( logFilePath, true, Encoding.UTF8 ) )
        {
            sw.WriteLine( prefix + logText );
            sw.Close();
        }
    }

    public static void LogEmptyLine()
    {
        LogLine( string.Empty );
    }

    public static void LogEmptyInfo()
    {
        LogInfo( string.Empty );
    }

    public static void LogInfo( string text )
    {
        // Null, empty or whitespace-only text writes the resource string alone; otherwise that
        // kind's resource string is placed in front of the text.
        if ( string.IsNullOrWhiteSpace( text ) )
        {
            LogLine( ResourceStrings.Resolve( 323549025 ) );
            return;
        }

        LogLine( ResourceStrings.Resolve( 323549041 ) + text );
    }

    public static void LogEmptyWarning()
    {
        LogWarning( string.Empty );
    }

    public static void LogWarning( string text )
    {
        if ( string.IsNullOrWhiteSpace( text ) )
        {
            LogLine( ResourceStrings.Resolve( 323548943 ) );
            return;
        }

        LogLine( ResourceStrings.Resolve( 323548944 ) + text );
    }
}
