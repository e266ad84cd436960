/*
 * Hands every license and signature check to code run by the application's script host. Each
 * method gets the host and the shared code stream from AppRuntime, invokes an entry chosen by a
 * fixed string, and casts the returned object to its own return type.
 */
using System;

internal static class LicenseGuard
{
	private static JALBETIX.Cryptography.RSAsvr rsaSvr;

	static LicenseGuard()
	{
		ScriptHost host = AppRuntime.GetHost();
		System.IO.Stream code = AppRuntime.GetCodeStream();
		// The static constructor runs once before the first member is used, so this setup entry
		// always executes before any Invoke below.
		host.Execute(code, "AWb^$gtgiE", null);
	}

	internal static bool IsActivated()
	{
		return (bool)AppRuntime.GetHost().Invoke(AppRuntime.GetCodeStream(), ",a$g8gtgiE", null);
	}

	private static byte[] GetKeyData()
	{
		return (byte[])AppRuntime.GetHost().Invoke(AppRuntime.GetCodeStream(), "#E[ZogtgiE", null);
	}

	private static byte[] GetSignData()
	{
		return (byte[])AppRuntime.GetHost().Invoke(AppRuntime.GetCodeStream(), "dZ`D>gtgiE", null);
	}

	internal static bool VerifySignature(System.Byte[] message)
	{
		return (bool)AppRuntime.GetHost().Invoke(AppRuntime.GetCodeStream(), "oTS\"`gtgiE", new object[] { message });
	}

	public static bool CheckForm(System.Windows.Forms.Form form)
	{
		return (bool)AppRuntime.GetHost().Invoke(AppRuntime.GetCodeStream(), "H'd7>gtgiE", new object[] { form });
	}

	public static bool CheckFormDevice(System.Windows.Forms.Form form, JALBETIX.IO.USB.ProUSB driver)
	{
		return (bool)AppRuntime.GetHost().Invoke(AppRuntime.GetCodeStream(), "fSeJ<gtgiE", new object[] { form, driver });
	}

	private static bool ReadDevicePublicKey(JALBETIX.IO.USB.ProUSB driver, out System.Byte[] PublicKey)
	{
		// The finally block copies slot 1 into PublicKey whether Invoke returns or throws, so the
		// out parameter is always assigned.
		System.Object[] pubData = new System.Object[2] { driver, null };
		ScriptHost host = AppRuntime.GetHost();
		System.IO.Stream code = AppRuntime.GetCodeStream();

		try { return (bool)host.Invoke(code, "RZ6%UgtgiE", pubData); }
		finally { PublicKey = ((System.Byte[])(pubData[1])); }
	}
}
