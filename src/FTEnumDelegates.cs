/*
 * Shared enums and a delegate for the mail code.
 */
using System;

namespace AldaLix
{
	public enum MailServerType { Exchange, Gmail, Other };
	public enum ProgramURI { UpdatesXML };
	public enum FilePath { Desktop };
	/// <summary>
	/// Flag values combine bitwise; Control plus Shift is 6.
	/// </summary>
	[FlagsAttribute]
	public enum ModifierKeys : uint
	{
		Alt = 1,
		Control = 2,
		Shift = 4,
		Win = 8,
	};
	public delegate bool AddContactFunction(string DisplayName, string EmailAddress);
}
