using System;
using System.Reflection;
using System.Reflection.Emit;
using System.Windows.Forms;
using lib_gl;
using MaterialViewer;

// The forms share one display and one message queue: one test at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

static class Helpers
{
	const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

	public static T Get<T>(object owner, string field)
	{
		return (T)owner.GetType().GetField(field, Members).GetValue(owner);
	}

	public static object Call(object owner, string method, params object[] args)
	{
		return owner.GetType().GetMethod(method, Members).Invoke(owner, args);
	}

	/// <summary>Raises a control's event as the user's action does, through its On... method.</summary>
	public static void Raise(Control control, string onEvent, EventArgs e)
	{
		Call(control, onEvent, e);
		Application.DoEvents();
	}

	public static Form1 ShowForm1()
	{
		Form1 form = new Form1();
		form.Show();
		Application.DoEvents();
		return form;
	}

	/// <summary>Form1's m_View. Reflection's own reading of a pointer field goes wrong under Mono.</summary>
	public static unsafe ViewMain* View(Form1 form)
	{
		DynamicMethod read = new DynamicMethod("ReadView", typeof(IntPtr), new[] { typeof(Form1) }, typeof(Form1));
		ILGenerator il = read.GetILGenerator();
		il.Emit(OpCodes.Ldarg_0);
		il.Emit(OpCodes.Ldfld, typeof(Form1).GetField("m_View", Members));
		il.Emit(OpCodes.Ret);
		return (ViewMain*)(IntPtr)read.Invoke(null, new object[] { form });
	}
}
