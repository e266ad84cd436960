// Stand-in for the obfuscator's script host, which ran the hidden bodies of LicenseGuard and
// MainForm2 from a code stream that is not in the source. It runs no code stream: the licence
// keys always refuse (false, no key data, no device key), MainForm2's window messages and disposal
// go to Form's own WndProc and Dispose, and its InitializeComponent key builds the main window
// (MainWindowHost.cs). Every other key does nothing.
using System;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using System.Windows.Forms;

internal static class AppRuntime
{
    private static readonly ScriptHost host = new ScriptHost();

    internal static ScriptHost GetHost()
    {
        return host;
    }

    internal static Stream GetCodeStream()
    {
        return Stream.Null;
    }
}

internal sealed class ScriptHost
{
    private delegate void WndProcCall(Form form, ref Message m);

    private static WndProcCall formWndProc;

    private static Action<Form, bool> formDispose;

    internal void Execute(Stream code, string key, object[] args)
    {
        switch (key)
        {
            case "TAeMYgtgiE":
                Message m = (Message)args[1];
                FormWndProc()((Form)args[0], ref m);
                args[1] = m;
                break;
            case "]^sk3gtgiE":
                FormDispose()((Form)args[0], (bool)args[1]);
                break;
            case "(QI/'gtgiE":
                MainWindowHost.Build((Form)args[0]);
                break;
        }
    }

    /// <summary>
    /// The licence checks refuse, with no key data and no device key; GetFormFont gives no font.
    /// </summary>
    internal object Invoke(Stream code, string key, object[] args)
    {
        switch (key)
        {
            case "#E[ZogtgiE":
            case "dZ`D>gtgiE":
            case "rr1X+gtgiE":
                return null;
            default:
                return false;
        }
    }

    /// <summary>
    /// Form's own WndProc, called without virtual dispatch so MainForm2's override is skipped.
    /// </summary>
    private static WndProcCall FormWndProc()
    {
        if (formWndProc == null)
        {
            MethodInfo method = typeof(Form).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
            formWndProc = (WndProcCall)BaseCall(method, typeof(WndProcCall), typeof(Message).MakeByRefType());
        }
        return formWndProc;
    }

    private static Action<Form, bool> FormDispose()
    {
        if (formDispose == null)
        {
            MethodInfo method = typeof(Form).GetMethod("Dispose", BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { typeof(bool) }, null);
            formDispose = (Action<Form, bool>)BaseCall(method, typeof(Action<Form, bool>), typeof(bool));
        }
        return formDispose;
    }

    private static Delegate BaseCall(MethodInfo method, Type delegateType, Type argument)
    {
        DynamicMethod call = new DynamicMethod(method.Name, null, new Type[] { typeof(Form), argument }, typeof(Form), true);
        ILGenerator il = call.GetILGenerator();
        il.Emit(OpCodes.Ldarg_0);
        il.Emit(OpCodes.Ldarg_1);
        il.Emit(OpCodes.Call, method);
        il.Emit(OpCodes.Ret);
        return call.CreateDelegate(delegateType);
    }
}
