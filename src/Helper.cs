/*
 * Static helpers shared by the program: timestamped console logging, message boxes captioned with
 * the product name, opening a URL in the desktop browser, and turning settings that were protected
 * for the current user back into text.
 */
using System;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace AldaLix
{
	public static class Helper
	{
		public const string ProductName = "AldaLix";
		public const string ProductGUID = "{6F1C2A5E-3B8D-4E7A-9C41-2D5B7E0A8F13}";

		public static string[] ProgramURLs
		{
			// A new one-element array is built on every read. A missing "updatesxmlurl" setting
			// gives an array holding an empty string, not an empty array.
			get { return new string[] { new AppSettings().GetSetting("updatesxmlurl") }; }
		}

		public static string[] FilesPaths
		{
			get { return new string[] { Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) }; }
		}

		public static void WriteLine(string Message)
		{
			Console.WriteLine("{0:yyyy-MM-dd HH:mm:ss} {1}", DateTime.Now, Message);
		}

		public static void LoadMarketingWebPage(string URL)
		{
			try
			{
				// Windows opens a URL with its default browser; elsewhere the desktop's xdg-open does.
				if (Environment.OSVersion.Platform == PlatformID.Unix)
					Process.Start("xdg-open", "\"" + URL + "\"");
				else
					Process.Start(URL);
			}
			catch (Exception e)
			{
				// A failed launch is only logged; it is neither shown to the user nor rethrown.
				WriteLine("Failed to open " + URL);
				WriteLine(e.ToString());
			}
		}

		public static DialogResult DisplayMessageBox(string Message, MessageBoxButtons Buttons, MessageBoxIcon Icon)
		{
			return DisplayMessageBox(null, Message, Buttons, Icon);
		}

		public static DialogResult DisplayMessageBox(IWin32Window Owner, string Message, MessageBoxButtons Buttons, MessageBoxIcon Icon)
		{
			// Any [PRODUCT_NAME] placeholder in the text is replaced, and the product name is also
			// the caption.
			return MessageBox.Show(Owner, Message.Replace("[PRODUCT_NAME]", ProductName), ProductName, Buttons, Icon);
		}

		public static string Decrypt(string EncryptedText)
		{
			// Base64 text becomes bytes, which are unprotected in the current user's scope and
			// read as UTF-8. Bad Base64 throws FormatException, and data that can't be unprotected
			// for this user throws CryptographicException.
			byte[] Plain = ProtectedData.Unprotect(Convert.FromBase64String(EncryptedText), null, DataProtectionScope.CurrentUser);
			return Encoding.UTF8.GetString(Plain);
		}
	}
}
