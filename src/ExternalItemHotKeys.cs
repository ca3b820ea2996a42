using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Security.Permissions;

namespace AldaLix
{
	/// <summary>
	/// Registers system-wide hot keys and raises an event when one is pressed.
	/// </summary>
	public sealed class KeyboardHook : IDisposable
	{
		/// <summary>Registers a hot key with Windows.</summary>
		[DllImport("user32.dll")]
		private static extern bool RegisterHotKey(IntPtr hWnd, Int32 id, UInt32 fsModifiers, UInt32 vk);

		/// <summary>Unregisters the hot key with Windows.</summary>
		[DllImport("user32.dll")]
		private static extern bool UnregisterHotKey(IntPtr hWnd, Int32 id);

		[DllImport("User32.dll", CharSet = CharSet.Unicode)]
		public static extern int SetForegroundWindow(int hWnd);

		/// <summary>
		/// Represents the window that is used internally to get the messages.
		/// </summary>
		private class Window : NativeWindow, IDisposable
		{
			private static int WM_HOTKEY = 0x0312;

			public Window()
			{
				// create the handle for the window (Mono needs a caption that is not null).
				this.CreateHandle(new CreateParams() { Caption = "" });
			}

			[PermissionSet(SecurityAction.Assert, Unrestricted = true)]
			protected override void WndProc(ref Message m)
			{
				base.WndProc(ref m);

				// check if we got a hot key pressed.
				if (m.Msg == WM_HOTKEY)
				{
					// get the keys.
					Keys key = (Keys)(((int)m.LParam >> 16) & 0xFFFF);
					ModifierKeys modifier = (ModifierKeys)((int)m.LParam & 0xFFFF);

					// invoke the event to notify the parent.
					if (KeyPressed != null)
						KeyPressed(this, new KeyPressedEventArgs(modifier, key));
				}
			}

			public event EventHandler<KeyPressedEventArgs> KeyPressed;

			[SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.UnmanagedCode)]
			public void Dispose()
			{
				// Mono's X11 driver cannot destroy a window that belongs to no control: it is let go instead.
				if (Type.GetType("Mono.Runtime") != null)
					this.ReleaseHandle();
				else
					this.DestroyHandle();
			}
		}

		private Window _window = new Window();
		private int _currentId;

		public KeyboardHook()
		{
			// register the event of the inner native window.
			_window.KeyPressed += delegate(object sender, KeyPressedEventArgs args)
			{
				if (KeyPressed != null)
					KeyPressed(this, args);
			};
		}

		/// <summary>
		/// Registers a hot key in the system.
		/// </summary>
		/// <param name="modifier">The modifiers that are associated with the hot key.</param>
		/// <param name="key">The key itself that is associated with the hot key.</param>
		public bool RegisterHotKey(ModifierKeys modifier, Keys key)
		{
			// increment the counter.
			_currentId = _currentId + 1;

			// register the hot key.
			if (!RegisterHotKey(_window.Handle,
				_currentId, (uint)modifier, (uint)key))
			{
				Helper.WriteLine("Couldn’t register the hot key.");
				return false;
			}
			return true;
		}

		/// <summary>
		/// Unregisters all hot keys from the system.
		/// </summary>
		public void UnRegisterAllHotKeys()
		{
			for (int i = _currentId; i > 0; i--)
			{
				UnregisterHotKey(_window.Handle, i);
			}
		}

		/// <summary>
		/// A hot key has been pressed.
		/// </summary>
		public event EventHandler<KeyPressedEventArgs> KeyPressed;

		#region IDisposable Members

		public void Dispose()
		{
			// unregister all the registered hot keys.
			UnRegisterAllHotKeys();

			// dispose the inner native window.
			_window.Dispose();
		}

		#endregion

		public void BringToFront(IntPtr Handle)
		{
			SetForegroundWindow(Handle.ToInt32());
		}
	}

	/// <summary>
	/// Event Args for the event that is fired after the hot key has been pressed.
	/// </summary>
	public class KeyPressedEventArgs : EventArgs
	{
		private ModifierKeys _modifier;
		private Keys _key;

		internal KeyPressedEventArgs(ModifierKeys modifier, Keys key)
		{
			_modifier = modifier;
			_key = key;
		}

		public ModifierKeys Modifier
		{
			get { return _modifier; }
		}

		public Keys Key
		{
			get { return _key; }
		}
	}
}
