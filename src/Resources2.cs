using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
[DebuggerNonUserCode]
internal sealed class Resources2
{
	private static ResourceManager ResourceManager = new ResourceManager(typeof(Resources2));

	private static CultureInfo Culture;

	internal Resources2()
	{
	}

	internal static Bitmap dm()
	{
		object obj = ResourceManager.GetObject("dm", Culture);
		return (Bitmap)obj;
	}

	internal static Bitmap dn()
	{
		object obj = ResourceManager.GetObject("dn", Culture);
		return (Bitmap)obj;
	}

	internal static Bitmap dp()
	{
		object obj = ResourceManager.GetObject("dp", Culture);
		return (Bitmap)obj;
	}

	internal static Bitmap dq()
	{
		object obj = ResourceManager.GetObject("dq", Culture);
		return (Bitmap)obj;
	}

	internal static Bitmap dr()
	{
		object obj = ResourceManager.GetObject("dr", Culture);
		return (Bitmap)obj;
	}

	internal static Bitmap ds()
	{
		object obj = ResourceManager.GetObject("ds", Culture);
		return (Bitmap)obj;
	}

	internal static Bitmap dt()
	{
		object obj = ResourceManager.GetObject("dt", Culture);
		return (Bitmap)obj;
	}

	internal static Bitmap du()
	{
		object obj = ResourceManager.GetObject("du", Culture);
		return (Bitmap)obj;
	}

	internal static Bitmap dv()
	{
		object obj = ResourceManager.GetObject("dv", Culture);
		return (Bitmap)obj;
	}

	internal static Bitmap dw()
	{
		object obj = ResourceManager.GetObject("dw", Culture);
		return (Bitmap)obj;
	}

	internal static Bitmap dx()
	{
		object obj = ResourceManager.GetObject("dx", Culture);
		return (Bitmap)obj;
	}

	internal static Bitmap dy()
	{
		object obj = ResourceManager.GetObject("dy", Culture);
		return (Bitmap)obj;
	}

	internal static Bitmap dz()
	{
		object obj = ResourceManager.GetObject("dz", Culture);
		return (Bitmap)obj;
	}

	internal static Bitmap ea()
	{
		object obj = ResourceManager.GetObject("ea", Culture);
		return (Bitmap)obj;
	}
}
