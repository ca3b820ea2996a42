/*
 * Drives the two controls directly. The hot-key test feeds the hook's hidden window a message by
 * reflection and checks the raised event. The list test calls ListView's protected column-click
 * handler and reads back the row order.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace AldaLix.Tests
{
	public class ControlTests
	{
		[Fact]
		public void HotKeyIsRegisteredOnceRaisesKeyPressedAndIsUnregisteredOnDispose()
		{
			KeyPressedEventArgs Pressed = null;
			KeyboardHook Hook = new KeyboardHook();
			Hook.KeyPressed += (sender, e) => Pressed = e;
			Assert.True(Hook.RegisterHotKey(ModifierKeys.Control | ModifierKeys.Shift, Keys.F9));
			using (KeyboardHook Other = new KeyboardHook())
			{
				// A second hook can't take a combination the first one still holds.
				Assert.False(Other.RegisterHotKey(ModifierKeys.Control | ModifierKeys.Shift, Keys.F9));
			}

			// What Windows posts to the hook's window when the key is pressed.
			NativeWindow Window = (NativeWindow)typeof(KeyboardHook).GetField("_window", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Hook);
			// The lParam packs the key code into the high word and the modifier flags into the low
			// word; the asserts below show the hook unpacks both.
			Message HotKey = Message.Create(Window.Handle, 0x0312, (IntPtr)1, (IntPtr)(((int)Keys.F9 << 16) | (int)(ModifierKeys.Control | ModifierKeys.Shift)));
			typeof(NativeWindow).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Window, new object[] { HotKey });
			Assert.Equal(Keys.F9, Pressed.Key);
			Assert.Equal(ModifierKeys.Control | ModifierKeys.Shift, Pressed.Modifier);

			Hook.Dispose();
			using (KeyboardHook Again = new KeyboardHook())
			{
				// Disposing the first hook released the combination, so it can be registered
				// again.
				Assert.True(Again.RegisterHotKey(ModifierKeys.Control | ModifierKeys.Shift, Keys.F9));
			}
		}

		[Fact]
		public void ColumnClickSortsAscendingThenDescending()
		{
			SortableListView List = new SortableListView();
			List.CreateControl();
			List.Columns.Add("Name");
			List.Columns.Add("Email");
			foreach (string[] Row in new[] { new[] { "Carol", "a@x" }, new[] { "alice", "c@x" }, new[] { "Bob", "b@x" } })
			{
				List.Items.Add(Row[0]).SubItems.Add(Row[1]);
			}
			Func<int, string> ClickColumn = delegate(int Column)
			{
				typeof(ListView).GetMethod("OnColumnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(List, new object[] { new ColumnClickEventArgs(Column) });
				string Order = "";
				foreach (ListViewItem Item in List.Items) Order += Item.Text + " ";
				return Order.Trim();
			};

			// Clicking Email first sorts by a@x, b@x, c@x, giving Carol, Bob, alice. A second
			// click on the same column reverses that order, and a new column starts ascending
			// again. The Name order alice, Bob, Carol shows the comparison ignores case, since
			// ordinal order would put alice last.
			Assert.Equal("Carol Bob alice", ClickColumn(1));
			Assert.Equal("alice Bob Carol", ClickColumn(1));
			Assert.Equal("alice Bob Carol", ClickColumn(0));
			Assert.Equal("Carol Bob alice", ClickColumn(0));
		}
	}
}
