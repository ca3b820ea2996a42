using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AldaLix.Tests
{
	// Base of the tests: the program's own settings, put back as shipped before each test and changed for it,
	// the local stand-ins the jobs talk to, and the program started as its user starts it.
	public class ProgramTest : IDisposable
	{
		private string m_ConfigPath = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
		private string m_OriginalConfig = File.ReadAllText(typeof(MainForm).Assembly.Location + ".config");
		private List<Process> m_Servers = new List<Process>();
		protected string m_Folder = Path.Combine(Path.GetTempPath(), "aldalix-test-" + Guid.NewGuid().ToString("N"));

		public ProgramTest()
		{
			File.WriteAllText(m_ConfigPath, m_OriginalConfig);
			ReloadSettings();
			Directory.CreateDirectory(m_Folder);
		}

		public void Dispose()
		{
			foreach (Process Server in m_Servers)
			{
				if (!Server.HasExited) Server.Kill();
			}
			Directory.Delete(m_Folder, true);
		}

		// Mono's ConfigurationManager reads the file once and ignores RefreshSection: its cached configuration is dropped.
		private static void ReloadSettings()
		{
			ConfigurationManager.RefreshSection("appSettings");
			object ConfigSystem = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
			FieldInfo Cached = ConfigSystem.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance);
			if (Cached != null) Cached.SetValue(ConfigSystem, null);
		}

		protected void SetSetting(string Key, string Value)
		{
			XDocument Config = XDocument.Load(m_ConfigPath);
			foreach (XElement Add in Config.Descendants("add"))
			{
				if ((string)Add.Attribute("key") == Key) Add.SetAttributeValue("value", Value);
			}
			Config.Save(m_ConfigPath);
			ReloadSettings();
		}

		protected static int FreePort()
		{
			TcpListener Listener = new TcpListener(IPAddress.Loopback, 0);
			Listener.Start();
			int Port = ((IPEndPoint)Listener.LocalEndpoint).Port;
			Listener.Stop();
			return Port;
		}

		// Starts a Python stand-in in the test's folder and waits until it listens; its output is kept in Output.
		protected StringBuilder StartServer(string Arguments, int Port)
		{
			StringBuilder Output = new StringBuilder();
			ProcessStartInfo psi = new ProcessStartInfo("/usr/bin/python3", "-u " + Arguments);
			psi.UseShellExecute = false;
			psi.RedirectStandardOutput = true;
			psi.WorkingDirectory = m_Folder;
			Process Server = Process.Start(psi);
			Server.OutputDataReceived += delegate(object sender, DataReceivedEventArgs e) { lock (Output) Output.AppendLine(e.Data); };
			Server.BeginOutputReadLine();
			m_Servers.Add(Server);
			for (int i = 0; i < 100; i++)
			{
				try
				{
					new TcpClient("127.0.0.1", Port).Close();
					return Output;
				}
				catch (SocketException)
				{
					Thread.Sleep(100);
				}
			}
			throw new Exception("The stand-in did not start: " + Arguments);
		}

		// Runs AldaLix.exe's Main in this process, as its user starts it, until its main window closes.
		protected static void RunProgram(Dialogs Steps)
		{
			Steps.Start();
			AppDomain.CurrentDomain.ExecuteAssembly(typeof(MainForm).Assembly.Location);
			Assert.True(Steps.Finished, "Not every expected dialog was shown. " + string.Join("\n", Steps.Errors));
		}

		protected static T Find<T>(Form Owner, string Name) where T : Control
		{
			return (T)Owner.Controls.Find(Name, true)[0];
		}
	}

	// Acts on the dialogs that a job opens, one step after the other, from a timer on the UI thread
	// that runs until the next test starts; 30 seconds on it closes every window, so that a test fails instead of hanging.
	public class Dialogs
	{
		private List<KeyValuePair<Func<Form, bool>, Action<Form>>> m_Steps = new List<KeyValuePair<Func<Form, bool>, Action<Form>>>();
		private HashSet<Form> m_Answered = new HashSet<Form>();
		private System.Windows.Forms.Timer m_Timer = new System.Windows.Forms.Timer();
		private DateTime m_Deadline;
		private static Dialogs m_Running;
		public List<string> Messages = new List<string>();
		public List<string> Errors = new List<string>();

		// Acts on the next window of type T, once When holds for it.
		public Dialogs On<T>(Action<T> Act, Func<T, bool> When = null) where T : Form
		{
			m_Steps.Add(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f is T && (When == null || When((T)f)), f => Act((T)f)));
			return this;
		}

		// Answers the next message box and keeps its text.
		public Dialogs Answer(DialogResult Result)
		{
			m_Steps.Add(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f.GetType().Name == "MessageBoxForm", delegate(Form f)
			{
				m_Answered.Add(f);
				foreach (FieldInfo Field in f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
				{
					if (Field.FieldType == typeof(string) && Field.GetValue(f) != null) Messages.Add((string)Field.GetValue(f));
				}
				f.DialogResult = Result;
			}));
			return this;
		}

		public bool Finished
		{
			get { return m_Steps.Count == 0 && Errors.Count == 0; }
		}

		public void Start()
		{
			if (m_Running != null) m_Running.m_Timer.Stop();
			m_Running = this;
			m_Deadline = DateTime.Now.AddSeconds(30);
			m_Timer.Interval = 100;
			m_Timer.Tick += Tick;
			m_Timer.Start();
		}

		private void Tick(object sender, EventArgs e)
		{
			List<Form> Shown = new List<Form>();
			foreach (Form f in Application.OpenForms)
			{
				if (f.Visible) Shown.Add(f);
			}
			if (DateTime.Now > m_Deadline)
			{
				if (Shown.Count == 0) m_Timer.Stop();
				foreach (Form f in Shown)
				{
					f.DialogResult = DialogResult.Cancel;
					f.Close();
				}
				return;
			}
			// Only the newest window, the one the user would be looking at, is acted on.
			Form Target = Shown.Count > 0 ? Shown[Shown.Count - 1] : null;
			if (m_Steps.Count == 0 || Target == null || m_Answered.Contains(Target) || !m_Steps[0].Key(Target)) return;
			Action<Form> Act = m_Steps[0].Value;
			m_Steps.RemoveAt(0);
			// Acted on after the tick, so that a dialog it opens doesn't stop the timer.
			Target.BeginInvoke((MethodInvoker)delegate
			{
				try
				{
					Act(Target);
				}
				catch (Exception ex)
				{
					Errors.Add(ex.ToString());
				}
			});
		}
	}
}
