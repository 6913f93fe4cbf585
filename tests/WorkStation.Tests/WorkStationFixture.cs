using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using System.Threading;
using System.Windows.Forms;
using Pribeza.Quest2.WorkStation;
using Xunit;

/// <summary>
/// The workstation as formMain.Main starts it, logged in as the administrator through Form_Login, its main window
/// running on a thread of its own, against the logic server of LogicServerHost (a process of its own).
/// </summary>
public class WorkStationFixture : IDisposable
{
	readonly Process host;
	readonly Thread ui;
	public formMain Main;

	public WorkStationFixture()
	{
		string bin = Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/'));
		ProcessStartInfo psi = new ProcessStartInfo("mono", Path.Combine(bin, "LogicServerHost", "LogicServerHost.exe"));
		psi.UseShellExecute = false;
		psi.RedirectStandardInput = true;
		psi.RedirectStandardOutput = true;
		psi.WorkingDirectory = Path.Combine(bin, "LogicServerHost");
		host = Process.Start(psi);
		Assert.Equal("ready", host.StandardOutput.ReadLine());

		WSContext.BeforeInit();
		WSTimeControlContext.Init();
		RemotingConfiguration.Configure(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
		Assert.True(WSContext.Init());

		Exception error = null;
		ManualResetEvent shown = new ManualResetEvent(false);
		ui = new Thread(delegate()
		{
			try
			{
				Form_Login login = new Form_Login();
				login.Show();
				Control(login, "textBoxLogin").Text = "admin";
				Control(login, "textBoxPassword").Text = "admin";
				((Button)Control(login, "buttonOK")).PerformClick();
				login.Close();
				Main = WSContext.formMainExec;
				Assert.NotNull(Main);
				WSContext.StartEventRequest();
				Main.Shown += delegate { shown.Set(); };
			}
			catch (Exception e)
			{
				error = e;
				shown.Set();
				return;
			}
			Application.Run(Main);
		});
		ui.SetApartmentState(ApartmentState.STA);
		ui.IsBackground = true;
		ui.Start();
		shown.WaitOne(TimeSpan.FromMinutes(2));
		if (error != null)
			throw error;
	}

	public static Control Control(Control parent, string name)
	{
		Control[] found = parent.Controls.Find(name, true);
		return found.Length > 0 ? found[0] : null;
	}

	/// <summary>Runs on the workstation's thread and waits for it.</summary>
	public T Ui<T>(Func<T> f)
	{
		return (T)Main.Invoke(f);
	}

	public void Ui(Action a)
	{
		Main.Invoke(a);
	}

	/// <summary>Starts on the workstation's thread without waiting (for what opens a modal dialog).</summary>
	public void UiAsync(Action a)
	{
		Main.BeginInvoke(a);
	}

	/// <summary>
	/// Posts an empty message to the workstation's thread: Mono's modal loop sees its dialog closed only after a message
	/// that it dispatches, and what Invoke runs is not one.
	/// </summary>
	public void WakeUp()
	{
		Ui(() => PostMessage.Invoke(null, new object[] { Main.Handle, Enum.ToObject(PostMessage.GetParameters()[1].ParameterType, 0), IntPtr.Zero, IntPtr.Zero }));
	}

	static readonly MethodInfo PostMessage = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI")
		.GetMethods(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
		.First(m => m.Name == "PostMessage" && m.GetParameters()[0].ParameterType == typeof(IntPtr));

	/// <summary>Waits for a visible form of the type (the last dialog of the type that the workstation opened).</summary>
	public F WaitForm<F>() where F : Form
	{
		DateTime end = DateTime.Now.AddSeconds(30);
		while (DateTime.Now < end)
		{
			F form = Ui(() => Application.OpenForms.OfType<F>().LastOrDefault(f => f.Visible));
			if (form != null)
				return form;
			WakeUp();
			Thread.Sleep(200);
		}
		throw new TimeoutException(typeof(F).Name + " did not open: " + OpenForms());
	}

	/// <summary>The open forms with their titles and the text of an open message box.</summary>
	public string OpenForms()
	{
		return string.Join(" | ", Ui(() => Application.OpenForms.Cast<Form>().Where(f => f.Visible).Select(f => f.GetType().Name + ": " + f.Text + " "
			+ f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(f)).ToArray()));
	}

	/// <summary>Closes the dialogs still open, the last opened first.</summary>
	public void CloseDialogs()
	{
		Ui(delegate
		{
			foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != Main && f.Visible).Reverse().ToArray())
				f.Close();
		});
	}

	/// <summary>Exits as File/Exit does (the operator is logged off), then stops the logic server.</summary>
	public void Dispose()
	{
		UiAsync(() => Main.Close());
		ui.Join(30000);
		host.StandardInput.Close();
		// a logic server that does not stop (a failed test left its workstation logged on) would hold the next run's port
		if (!host.WaitForExit(20000))
			host.Kill();
	}
}

[CollectionDefinition("WorkStation")]
public class WorkStationCollection : ICollectionFixture<WorkStationFixture> { }
