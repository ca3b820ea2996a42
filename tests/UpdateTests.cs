/*
 * Tests the update check from start to finish. Each test writes a seeded random installer and an
 * updates XML into the test folder and serves them from a local HTTP server on a free port. It
 * then points the program's feed setting at that server and scripts the dialog answers the check
 * raises. Last, it runs the program and checks the message texts and the file saved as "AldaLix
 * Installation.exe" in the folder set as XDG_DESKTOP_DIR.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace AldaLix.Tests
{
	public class UpdateTests : ProgramTest
	{
		private byte[] m_Installer = new byte[50000];

		// Serves an updates XML naming Version and an installer URL from the test's folder.
		private void ServeUpdates(string Version, string InstallerName)
		{
			int Port = FreePort();
			// The fixed seed gives the same bytes on every call. The existing array is filled, so
			// a test that resizes m_Installer first sets the installer's size.
			new Random(1).NextBytes(m_Installer);
			File.WriteAllBytes(Path.Combine(m_Folder, "AldaLixSetup.exe"), m_Installer);
			File.WriteAllText(Path.Combine(m_Folder, "updates.xml"), string.Format(
				"<info><version>{0}</version><url>http://127.0.0.1:{1}/{2}</url></info>", Version, Port, InstallerName));
			StartServer("-m http.server " + Port + " --bind 127.0.0.1", Port);
			SetSetting("updatesxmlurl", "http://127.0.0.1:" + Port + "/updates.xml");
			Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", m_Folder);
		}

		private static Dialogs CheckForUpdates()
		{
			return new Dialogs().On<MainForm>(f => Find<Button>(f, "bttnCheckForUpdates").PerformClick());
		}

		[Fact]
		public void NewerVersionIsDownloadedToTheDesktopAndHandedToLaunchThenTheProgramCloses()
		{
			ServeUpdates("1.1.0.0", "AldaLixSetup.exe");
			// UpgradesProcessor starts Launch.exe from the working folder, as the program's folder is when it is started.
			Environment.CurrentDirectory = Path.GetDirectoryName(typeof(MainForm).Assembly.Location);
			// Yes accepts the offered version and OK closes the success message, so Messages[0] is
			// the offer and Messages[1] the result.
			Dialogs Steps = CheckForUpdates().Answer(DialogResult.Yes).Answer(DialogResult.OK);
			RunProgram(Steps);

			Assert.StartsWith("An updated version of AldaLix is available. Version: 1.1.0.0", Steps.Messages[0]);
			Assert.StartsWith("Installation downloaded successfully.", Steps.Messages[1]);
			Assert.Equal(m_Installer, File.ReadAllBytes(Path.Combine(m_Folder, "AldaLix Installation.exe")));
		}

		[Fact]
		public void CancelStopsTheDownloadAndStartsNoUpgrade()
		{
			// A 20 MiB installer is still downloading when Cancel is clicked, so the saved file
			// ends up shorter than the full array.
			m_Installer = new byte[20 * 1024 * 1024];
			ServeUpdates("1.1.0.0", "AldaLixSetup.exe");
			Dialogs Steps = CheckForUpdates().Answer(DialogResult.Yes)
				.On<WorkerThreadProgress>(f => Find<Button>(f, "bttnCancel").PerformClick(), f => f.Text == "Downloading Installation")
				.On<MainForm>(f => f.Close());
			RunProgram(Steps);

			// Only the offer message appears; cancelling adds neither a success nor a failure
			// message.
			Assert.Single(Steps.Messages);
			Assert.True(new FileInfo(Path.Combine(m_Folder, "AldaLix Installation.exe")).Length < m_Installer.Length);
		}

		[Fact]
		public void CheckSaysSoWhenTheVersionIsNotNewerTheFeedLacksTheURLTheURLIsUnreachableOrTheDownloadFails()
		{
			ServeUpdates("1.0.0.0", "AldaLixSetup.exe");
			Dialogs Latest = CheckForUpdates().Answer(DialogResult.OK).On<MainForm>(f => f.Close());
			RunProgram(Latest);
			Assert.StartsWith("You are using the latest version of AldaLix.", Latest.Messages[0]);

			// missing.exe is not in the served folder, so the download fails after Yes.
			ServeUpdates("1.1.0.0", "missing.exe");
			Dialogs Missing = CheckForUpdates().Answer(DialogResult.Yes).Answer(DialogResult.OK).On<MainForm>(f => f.Close());
			RunProgram(Missing);
			Assert.Equal("Failed to download AldaLix installation.", Missing.Messages[1]);

			// The feed now has no url, so no offer is made and only one message is answered.
			File.WriteAllText(Path.Combine(m_Folder, "updates.xml"), "<info><version>1.1.0.0</version></info>");
			Dialogs NoURL = CheckForUpdates().Answer(DialogResult.OK).On<MainForm>(f => f.Close());
			RunProgram(NoURL);
			Assert.Equal("Check for updates failed.", NoURL.Messages[0]);

			// A new free port has nothing listening, so the feed cannot be fetched.
			SetSetting("updatesxmlurl", "http://127.0.0.1:" + FreePort() + "/updates.xml");
			Dialogs Unreachable = CheckForUpdates().Answer(DialogResult.OK).On<MainForm>(f => f.Close());
			RunProgram(Unreachable);
			Assert.Equal("Check for updates failed.", Unreachable.Messages[0]);
		}
	}
}
