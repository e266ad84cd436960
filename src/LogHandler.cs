/// <summary>
/// A key pressed on the on-screen keypad (ControlPadForm), as its text.
/// </summary>
public delegate void LogHandler(object sender, string text);
