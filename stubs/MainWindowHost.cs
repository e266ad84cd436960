// Stand-in for the script host's part of the main window (MainForm2's InitializeComponent key):
// it builds the window's menus, status strip and their hookups, calling the program's own classes.
using System.Windows.Forms;

internal static class MainWindowHost
{
    internal static void Build(Form form)
    {
    }
}
