using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// This is the main window. Every handler, setup step, message hook and cleanup here passes its
/// arguments to the script host under a fixed key. The key string has to stay exactly as written
/// for the host to find its entry.
/// </summary>
public sealed class MainForm2 : Form
{
    private int state;
    private IContainer components;
    private MenuStrip menuStrip;
    private ToolStrip toolStrip;
    private StatusStrip statusStrip;
    private Panel contentPanel;
    private ToolStripMenuItem menuItem1;
    private ToolStripMenuItem menuItem2;
    private ToolStripMenuItem menuItem3;
    private ToolStripMenuItem menuItem4;
    private ToolStripMenuItem menuItem5;
    private ToolStripSeparator separator1;
    private ToolStripMenuItem menuItem6;
    private ToolStripMenuItem menuItem7;
    private ToolStripMenuItem menuItem8;
    private ToolStripMenuItem menuItem9;
    private ToolStripButton toolButton1;
    private ToolStripButton toolButton2;
    private ToolStripButton toolButton3;
    private ToolStripButton toolButton4;
    private ToolStripButton toolButton5;
    private ToolStripSeparator separator2;
    private ToolStripMenuItem menuItem10;
    private ToolStripMenuItem menuItem11;
    private ToolStripMenuItem menuItem12;
    private ToolStripMenuItem menuItem13;
    private ToolStripMenuItem menuItem14;
    private ToolStripSeparator separator3;
    private ToolStripMenuItem menuItem15;
    private ToolStripSeparator separator4;
    private ToolStripMenuItem menuItem16;
    private ToolStripMenuItem menuItem17;
    private ToolStripStatusLabel statusLabel1;
    private ToolStripStatusLabel statusLabel2;
    private ToolStripMenuItem menuItem18;
    private ToolStripMenuItem menuItem19;
    private ToolStripMenuItem menuItem20;
    private ToolStripMenuItem menuItem21;
    private ToolStripStatusLabel statusLabel3;
    private ToolStripButton toolButton6;
    private ToolStripMenuItem menuItem22;
    private ToolStripMenuItem menuItem23;
    private ToolStripMenuItem menuItem24;
    private ToolStripMenuItem menuItem25;
    private ToolStripMenuItem menuItem26;
    private ToolStripMenuItem menuItem27;
    private ToolStripMenuItem menuItem28;
    private ToolStripMenuItem menuItem29;
    private ToolStripMenuItem menuItem30;
    private ToolStripMenuItem menuItem31;
    private ToolStripMenuItem menuItem32;
    private ToolStripMenuItem menuItem33;
    private ToolStripMenuItem menuItem34;
    private ToolStripMenuItem menuItem35;
    private ToolStripMenuItem menuItem36;
    private ToolStripMenuItem menuItem37;
    private ToolStripMenuItem menuItem38;
    private ToolStripMenuItem menuItem39;
    private ToolStripMenuItem menuItem40;
    private ToolStripMenuItem menuItem41;
    private ToolStripMenuItem menuItem42;
    private ToolStripMenuItem menuItem43;
    private ToolStripMenuItem menuItem44;

    /// <summary>
    /// None of the controls declared above exist until InitializeComponent returns, because the
    /// host creates and wires them. Nothing may touch those fields before that call.
    /// </summary>
    public MainForm2()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Event handlers all follow one pattern: the form, the sender and the event args go to the
    /// host in that order. The host reads them by position, so the order must not change.
    /// </summary>
    private void HandleEvent1(object sender, EventArgs e)
    {
        AppRuntime.GetHost().Execute(AppRuntime.GetCodeStream(), ".-'%9gtgiE", new object[] { this, sender, e });
    }

    private void HandleFormClosed(object sender, FormClosedEventArgs e)
    {
        AppRuntime.GetHost().Execute(AppRuntime.GetCodeStream(), "mekengtgiE", new object[] { this, sender, e });
    }

    /// <summary>
    /// The cast throws InvalidCastException if the host returns something that is not a Font. A
    /// null return passes through as null.
    /// </summary>
    private Font GetFormFont()
    {
        return (Font)AppRuntime.GetHost().Invoke(AppRuntime.GetCodeStream(), "rr1X+gtgiE", new object[] { this });
    }

    /// <summary>
    /// The RunStep methods pass only the form, so any state they need has to come from the form's
    /// own fields.
    /// </summary>
    private void RunStep1()
    {
        AppRuntime.GetHost().Execute(AppRuntime.GetCodeStream(), "Q&jYRgtgiE", new object[] { this });
    }

    private void RunStep2()
    {
        AppRuntime.GetHost().Execute(AppRuntime.GetCodeStream(), "DLpNrgtgiE", new object[] { this });
    }

    private void RunStep3()
    {
        AppRuntime.GetHost().Execute(AppRuntime.GetCodeStream(), "l%RjGgtgiE", new object[] { this });
    }

    private void HandleEvent2(object sender, EventArgs e)
    {
        AppRuntime.GetHost().Execute(AppRuntime.GetCodeStream(), "fB(`@gtgiE", new object[] { this, sender, e });
    }

    private void HandleEvent3(object sender, EventArgs e)
    {
        AppRuntime.GetHost().Execute(AppRuntime.GetCodeStream(), "f&YQ>gtgiE", new object[] { this, sender, e });
    }

    private void HandleEvent4(object sender, EventArgs e)
    {
        AppRuntime.GetHost().Execute(AppRuntime.GetCodeStream(), "@cuJ\"gtgiE", new object[] { this, sender, e });
    }

    private void HandleEvent5(object sender, EventArgs e)
    {
        AppRuntime.GetHost().Execute(AppRuntime.GetCodeStream(), "/*>R?gtgiE", new object[] { this, sender, e });
    }

    private void HandleEvent6(object sender, EventArgs e)
    {
        AppRuntime.GetHost().Execute(AppRuntime.GetCodeStream(), "fU1CIgtgiE", new object[] { this, sender, e });
    }

    private void HandleEvent7(object sender, EventArgs e)
    {
        AppRuntime.GetHost().Execute(AppRuntime.GetCodeStream(), "nX/%bgtgiE", new object[] { this, sender, e });
    }

    private void HandleEvent8(object sender, EventArgs e)
    {
        AppRuntime.GetHost().Execute(AppRuntime.GetCodeStream(), "MO<,PgtgiE", new object[] { this, sender, e });
    }

    private void HandleEvent9(object sender, EventArgs e)
    {
        AppRuntime.GetHost().Execute(AppRuntime.GetCodeStream(), ";OH1mgtgiE", new object[] { this, sender, e });
    }

    private void HandleEvent10(object sender, EventArgs e)
    {
        AppRuntime.GetHost().Execute(AppRuntime.GetCodeStream(), "SsnBfgtgiE", new object[] { this, sender, e });
    }

    private void HandleEvent11(object sender, EventArgs e)
    {
        AppRuntime.GetHost().Execute(AppRuntime.GetCodeStream(), "7\\/8fgtgiE", new object[] { this, sender, e });
    }

    private void HandleEvent12(object sender, EventArgs e)
    {
        AppRuntime.GetHost().Execute(AppRuntime.GetCodeStream(), "StF`kgtgiE", new object[] { this, sender, e });
    }

    private void HandleEvent13(object sender, EventArgs e)
    {
        AppRuntime.GetHost().Execute(AppRuntime.GetCodeStream(), "ih\"lYgtgiE", new object[] { this, sender, e });
    }

    private void RunStep4()
    {
        AppRuntime.GetHost().Execute(AppRuntime.GetCodeStream(), "<5%#?gtgiE", new object[] { this });
    }

    /// <summary>
    /// The bool is boxed into the argument array, and the host receives it as object.
    /// </summary>
    private void ApplyFlag(bool value)
    {
        AppRuntime.GetHost().Execute(AppRuntime.GetCodeStream(), "iUPXVgtgiE", new object[] { this, value });
    }

    private void HandleEvent14(object sender, EventArgs e)
    {
        AppRuntime.GetHost().Execute(AppRuntime.GetCodeStream(), "AtI`2gtgiE", new object[] { this, sender, e });
    }

    private void HandleEvent15(object sender, EventArgs e)
    {
        AppRuntime.GetHost().Execute(AppRuntime.GetCodeStream(), "17m4SgtgiE", new object[] { this, sender, e });
    }

    private void RunStep5()
    {
        AppRuntime.GetHost().Execute(AppRuntime.GetCodeStream(), "<Nt33gtgiE", new object[] { this });
    }

    private void RunStep6()
    {
        AppRuntime.GetHost().Execute(AppRuntime.GetCodeStream(), "W3t@6gtgiE", new object[] { this });
    }

    private void HandleEvent16(object sender, EventArgs e)
    {
        AppRuntime.GetHost().Execute(AppRuntime.GetCodeStream(), "gsb!3gtgiE", new object[] { this, sender, e });
    }

    private void HandleEvent17(object sender, EventArgs e)
    {
        AppRuntime.GetHost().Execute(AppRuntime.GetCodeStream(), "Z-V.YgtgiE", new object[] { this, sender, e });
    }

    private void HandleEvent18(object sender, EventArgs e)
    {
        AppRuntime.GetHost().Execute(AppRuntime.GetCodeStream(), "`PL9_gtgiE", new object[] { this, sender, e });
    }

    private void HandleEvent19(object sender, EventArgs e)
    {
        AppRuntime.GetHost().Execute(AppRuntime.GetCodeStream(), "_o(3_gtgiE", new object[] { this, sender, e });
    }

    private void HandleEvent20(object sender, EventArgs e)
    {
        AppRuntime.GetHost().Execute(AppRuntime.GetCodeStream(), "I_sgngtgiE", new object[] { this, sender, e });
    }

    private void HandleEvent21(object sender, EventArgs e)
    {
        AppRuntime.GetHost().Execute(AppRuntime.GetCodeStream(), "J&U-rgtgiE", new object[] { this, sender, e });
    }

    private void HandleEvent22(object sender, EventArgs e)
    {
        AppRuntime.GetHost().Execute(AppRuntime.GetCodeStream(), ")ogUdgtgiE", new object[] { this, sender, e });
    }

    private void HandleEvent23(object sender, EventArgs e)
    {
        AppRuntime.GetHost().Execute(AppRuntime.GetCodeStream(), "*W\"LEgtgiE", new object[] { this, sender, e });
    }

    private void HandleEvent24(object sender, EventArgs e)
    {
        AppRuntime.GetHost().Execute(AppRuntime.GetCodeStream(), "^\\lg?gtgiE", new object[] { this, sender, e });
    }

    private void HandleEvent25(object sender, EventArgs e)
    {
        AppRuntime.GetHost().Execute(AppRuntime.GetCodeStream(), "g%!eNgtgiE", new object[] { this, sender, e });
    }

    private void HandleEvent26(object sender, EventArgs e)
    {
        AppRuntime.GetHost().Execute(AppRuntime.GetCodeStream(), "<Ue_sgtgiE", new object[] { this, sender, e });
    }

    private void HandleEvent27(object sender, EventArgs e)
    {
        AppRuntime.GetHost().Execute(AppRuntime.GetCodeStream(), "8b1TigtgiE", new object[] { this, sender, e });
    }

    private void HandleEvent28(object sender, EventArgs e)
    {
        AppRuntime.GetHost().Execute(AppRuntime.GetCodeStream(), "_tMg=gtgiE", new object[] { this, sender, e });
    }

    /// <summary>
    /// The value is passed on without any check, so a null reaches the host as it is.
    /// </summary>
    private void HandleCallback(object value)
    {
        AppRuntime.GetHost().Execute(AppRuntime.GetCodeStream(), "D=uW;gtgiE", new object[] { this, value });
    }

    private void HandleEvent29(object sender, EventArgs e)
    {
        AppRuntime.GetHost().Execute(AppRuntime.GetCodeStream(), "jmCdVgtgiE", new object[] { this, sender, e });
    }

    private void HandleEvent30(object sender, EventArgs e)
    {
        AppRuntime.GetHost().Execute(AppRuntime.GetCodeStream(), "\"mjstgtgiE", new object[] { this, sender, e });
    }

    /// <summary>
    /// Both windows go to the host as one call. The form comes first, then the other main window.
    /// </summary>
    private void HandleMainForm(MainForm form)
    {
        AppRuntime.GetHost().Execute(AppRuntime.GetCodeStream(), "+R%P6gtgiE", new object[] { this, form });
    }

    private void HandleEvent31(object sender, EventArgs e)
    {
        AppRuntime.GetHost().Execute(AppRuntime.GetCodeStream(), ":s.MHgtgiE", new object[] { this, sender, e });
    }

    /// <summary>
    /// The enum and the flag are boxed in this order after the form. The host tells the link type
    /// and the flag apart by their position.
    /// </summary>
    private void HandleLinkChange(LinkType linkType, bool value)
    {
        AppRuntime.GetHost().Execute(AppRuntime.GetCodeStream(), "7dSj`gtgiE", new object[] { this, linkType, value });
    }

    private void HandleEvent32(object sender, EventArgs e)
    {
        AppRuntime.GetHost().Execute(AppRuntime.GetCodeStream(), ";9mnMgtgiE", new object[] { this, sender, e });
    }

    private void HandleEvent33(object sender, EventArgs e)
    {
        AppRuntime.GetHost().Execute(AppRuntime.GetCodeStream(), "Mnn'$gtgiE", new object[] { this, sender, e });
    }

    /// <summary>
    /// Every window message goes to the host. Nothing in this method passes the message to the base
    /// Form, so any default processing has to happen inside the host call.
    /// </summary>
    protected override void WndProc(ref Message m)
    {
        // Message is a struct. Putting it in the array boxes a copy, so whatever the host sets,
        // such as Result, lands in args[1] and not in m.
        object[] args = new object[] { this, m };
        ScriptHost host = AppRuntime.GetHost();
        Stream stream = AppRuntime.GetCodeStream();
        try
        {
            host.Execute(stream, "TAeMYgtgiE", args);
        }
        finally
        {
            // This copies the boxed Message back into the ref parameter so the host's changes
            // reach Windows. It sits in finally so the copy-back also runs when the host throws,
            // before the exception moves on.
            m = (Message)args[1];
        }
    }

    private void HandleEvent34(object sender, EventArgs e)
    {
        AppRuntime.GetHost().Execute(AppRuntime.GetCodeStream(), "Nl'N)gtgiE", new object[] { this, sender, e });
    }

    private void HandleEvent35(object sender, EventArgs e)
    {
        AppRuntime.GetHost().Execute(AppRuntime.GetCodeStream(), "NlB`,gtgiE", new object[] { this, sender, e });
    }

    private void HandleEvent36(object sender, EventArgs e)
    {
        AppRuntime.GetHost().Execute(AppRuntime.GetCodeStream(), "$H1ZQgtgiE", new object[] { this, sender, e });
    }

    private void HandleEvent37(object sender, EventArgs e)
    {
        AppRuntime.GetHost().Execute(AppRuntime.GetCodeStream(), "^\\ca>gtgiE", new object[] { this, sender, e });
    }

    /// <summary>
    /// Disposal is left entirely to the host call. This method disposes neither components nor the
    /// base Form, so the host is responsible for both.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        AppRuntime.GetHost().Execute(AppRuntime.GetCodeStream(), "]^sk3gtgiE", new object[] { this, disposing });
    }

    private void RunStep7()
    {
        AppRuntime.GetHost().Execute(AppRuntime.GetCodeStream(), "85S$pgtgiE", new object[] { this });
    }

    /// <summary>
    /// The host receives the form and fills in the menu, tool and status strips, the content panel
    /// and their event hookups.
    /// </summary>
    private void InitializeComponent()
    {
        AppRuntime.GetHost().Execute(AppRuntime.GetCodeStream(), "(QI/'gtgiE", new object[] { this });
    }

    /// <summary>
    /// This holds a pair of window references. The shown code never creates or reads it.
    /// </summary>
    private sealed class FormState
    {
        public MainForm2 Window;
        public MainForm MainWindow;
    }
}
