/*
 * Drives the calculator program end to end on its own thread. Run starts b4p, waits for the
 * message loop's first idle moment, passes the first open form to a test action, then clicks the
 * first menu item (Quit) to end the program. Helpers press keypad buttons by digit or full name,
 * raise Click on any control, read the display text box, and read where the nine switches stand.
 * An exception thrown by the action is kept and rethrown on the test thread once the program has
 * ended.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Dbasic;
using Xunit;

/// <summary>
/// Each test starts the program as Main does, acts on the form it shows once the message loop is
/// idle, and ends it with Quit.
/// </summary>
public class ProgramTests
{
	private const string GetDmx = "__main_button1";
	private const string ShowDip = "__main_button2";
	private const string Reset = "__main_button3";
	private const string About = "__main_button4";

	private static b4p Run(Action<Form> act)
	{
		b4p program = null;
		Exception error = null;
		Thread thread = new Thread(() =>
		{
			EventHandler idle = null;
			idle = (s, e) =>
			{
				// Unsubscribe first: Idle fires again after each batch of messages, and the action
				// must run only once.
				Application.Idle -= idle;
				Form form = Application.OpenForms[0];
				try
				{
					act(form);
				}
				catch (Exception x)
				{
					// Keep the failure instead of letting it escape, so that Quit is still clicked
					// and the thread can end.
					error = x;
				}
				// This click happens even after a failure; otherwise the message loop would keep
				// running until the Join timeout.
				form.Menu.MenuItems[0].PerformClick();
			};
			Application.Idle += idle;
			// Idle can only fire from a message loop that this constructor runs, so the handler
			// finds the form through Application.OpenForms, and program is set only after Quit.
			program = new b4p(new string[0]);
		});
		thread.IsBackground = true;
		// Windows Forms needs a single-threaded apartment.
		thread.SetApartmentState(ApartmentState.STA);
		thread.Start();
		Assert.True(thread.Join(60000), "the program did not end");
		if (error != null)
			ExceptionDispatchInfo.Capture(error).Throw();
		return program;
	}

	private static void Press(Form form, params string[] names)
	{
		foreach (string name in names)
			((Button)form.Controls[name.Length == 1 ? "__main_db" + name : name]).PerformClick();
	}

	private static void Click(Control control)
	{
		// Control has no public way to raise Click, so the protected OnClick is called through
		// reflection.
		typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
	}

	private static string Display(Form form)
	{
		return form.Controls["__main_textbox1"].Text;
	}

	/// <summary>
	/// The switches from 9 down to 1: "1" up (Top 20), "0" down (Top 60).
	/// </summary>
	private static string Switches(Form form)
	{
		// The first character is switch 9. Any Top other than 20 or 60 shows as "?".
		return string.Concat(Enumerable.Range(1, 9).Reverse().Select(i => form.Controls["__main_dip" + i].Top == 20 ? "1" : form.Controls["__main_dip" + i].Top == 60 ? "0" : "?"));
	}

	[Fact]
	public void Start_ShowsTheFormWithSwitchesDownAndAnEmptyFocusedDisplay()
	{
		Run(form =>
		{
			Assert.Equal("DMX Calculator", form.Text);
			Assert.True(form.Visible);
			Assert.Equal("000000000", Switches(form));
			Assert.Equal("", Display(form));
			Assert.True(form.Controls["__main_textbox1"].Focused);
		});
	}

	[Fact]
	public void Keypad_AppendsDigitsAndReplacesError()
	{
		Run(form =>
		{
			Press(form, ShowDip);
			Assert.Equal("Error", Display(form));
			Press(form, "0");
			Assert.Equal("0", Display(form));
			Press(form, "1", "2", "3", "4", "5", "6", "7", "8", "9");
			Assert.Equal("0123456789", Display(form));
		});
	}

	[Fact]
	public void ShowDip_SetsTheSwitchesOrShowsErrorAndLeavesThem()
	{
		Run(form =>
		{
			// 300 = 256 + 32 + 8 + 4, which sets switches 9, 6, 4 and 3.
			Press(form, "3", "0", "0", ShowDip);
			Assert.Equal("100101100", Switches(form));
			form.Controls["__main_textbox1"].Text = "";
			Press(form, ShowDip);
			Assert.Equal("Error", Display(form));
			Assert.Equal("100101100", Switches(form));
			// 512 is too large for nine switches, whose highest value is 511.
			Press(form, "5", "1", "2", ShowDip);
			Assert.Equal("Error", Display(form));
			Assert.Equal("100101100", Switches(form));
		});
	}

	[Fact]
	public void Switch_ClickPutsItUpAndAgainDown()
	{
		Run(form =>
		{
			for (int i = 1; i <= 9; i++)
				Click(form.Controls["__main_dip" + i]);
			Assert.Equal("111111111", Switches(form));
			for (int i = 1; i <= 9; i++)
				Click(form.Controls["__main_dip" + i]);
			Assert.Equal("000000000", Switches(form));
		});
	}

	[Fact]
	public void GetDmx_ReadsTheSwitchesBack()
	{
		Run(form =>
		{
			Press(form, GetDmx);
			Assert.Equal("0", Display(form));
			Press(form, "5", "1", "1", ShowDip, GetDmx);
			Assert.Equal("511", Display(form));
		});
	}

	[Fact]
	public void Reset_PutsTheSwitchesDownAndClearsTheDisplay()
	{
		Run(form =>
		{
			Press(form, "5", "1", "1", ShowDip, Reset);
			Assert.Equal("000000000", Switches(form));
			Assert.Equal("", Display(form));
		});
	}

	[Fact]
	public void About_CoversTheFormUntilClicked()
	{
		Run(form =>
		{
			Control about = form.Controls["__main_about"];
			Press(form, About);
			Assert.True(about.Visible);
			Assert.Equal(0, form.Controls.GetChildIndex(about));
			Click(about);
			Assert.False(about.Visible);
		});
	}

	[Fact]
	public void Quit_EndsTheProgram()
	{
		Form shown = null;
		b4p program = Run(form => shown = form);
		// Quit empties the name-to-control table.
		Assert.Empty(program.htControls);
		Assert.False(shown.Visible);
	}
}
