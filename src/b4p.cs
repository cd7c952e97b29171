/*
 * Builds one window with nine toggle switch images, a number box, ten digit keys and four action
 * buttons, then runs it. The constructor calls initialize to create and register every control and
 * handler, runs the start sub, and enters the message loop. Each switch image sits at Top 60 when
 * off and at Top 20 when on, and those two positions are the only switch state the conversion
 * reads. One button adds the weights 256 down to 1 of the raised switches into the text box;
 * another splits the typed number back into switch positions through setDip. Every handler catches
 * its own exceptions and passes them to ShowError, which may end the program.
 */
namespace Dbasic;
using System;
using System.Collections;
using System.Globalization;
using System.Text;
using System.Drawing;
using Dbasic.EnhancedControls;
using System.Windows.Forms;
using System.Resources;
using System.Threading;
using System.Net.NetworkInformation;
public class b4p
{
#region application variables
	public System.Drawing.Color transColor = System.Drawing.Color.Violet;
#endregion
#region application Subs
	/// <summary>
	/// Maps each sub name to its delegate. initialize fills it with one del0 entry per handler.
	/// </summary>
	public Hashtable htSubs = new Hashtable();
	/// <summary>
	/// Delegate shapes for subs that take zero to three string arguments and return a string; every
	/// handler registered in initialize uses del0.
	/// </summary>
	public delegate string del0();
	public delegate string del1(string a);
	public delegate string del2(string a,string b);
	public delegate string del3(string a,string b,string c);
	/// <summary>
	/// Named registry of every control built in initialize. ShowError and CloseProgram walk it to
	/// find timers, forms and disposable objects.
	/// </summary>
	public CHtControls htControls = new CHtControls();
	public System.Text.ASCIIEncoding ae = new System.Text.ASCIIEncoding();
	public string sender = "";

	/// <summary>
	/// Fixed en-US culture with user overrides turned off, so numbers are parsed and printed with
	/// '.' as the decimal separator whatever the machine's regional settings are.
	/// </summary>
	public static CultureInfo cul = new CultureInfo("en-US",false);
	public static double scaleX = 1;
	public static double scaleY = 1;
	public const double fixX = 1;
	public const double fixY = 1;
	public static bool autoScale = false;
	public System.Drawing.SolidBrush foreBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Violet);

/// <summary>
/// ShowError and CloseProgram treat mainForm as the main window. If shownForm is non-null after
/// start-up, it is the form passed to Application.Run.
/// </summary>
public CEnhancedForm mainForm;
public CEnhancedForm shownForm;
public EnhancedControls.CEnhancedObject CEnhancedObject;
public ArrayList alFormsDisplayOrder;
private string[] var__main_args;
/// <summary>
/// Form and controls created in initialize. The nine dip images carry the switch state in their Top
/// values, and textbox1 holds the number shown to the user.
/// </summary>
private CEnhancedForm __main_form1;
private CEnhancedButton __main_db0;
private CEnhancedButton __main_db9;
private CEnhancedButton __main_db8;
private CEnhancedButton __main_db7;
private CEnhancedButton __main_db6;
private CEnhancedButton __main_db5;
private CEnhancedButton __main_db4;
private CEnhancedButton __main_db3;
private CEnhancedButton __main_db2;
private CEnhancedButton __main_db1;
private CEnhancedButton __main_button4;
private CEnhancedButton __main_button3;
private CEnhancedButton __main_button2;
private CEnhancedImage __main_dip9;
private CEnhancedImage __main_dip8;
private CEnhancedImage __main_dip7;
private CEnhancedButton __main_button1;
private CEnhancedImage __main_dip6;
private CEnhancedImage __main_dip5;
private CEnhancedImage __main_dip4;
private CEnhancedImage __main_dip3;
private CEnhancedImage __main_dip2;
private CEnhancedImage __main_dip1;
private CEnhancedTextBox __main_textbox1;
private CEnhancedImage __main_image2;
private CEnhancedImage __main_about;
private CEnhancedMenu __main_menu1;
/// <summary>
/// Covers the whole life of the program. The order matters: CEnhancedObject and Other must exist
/// before initialize runs, because every switch bitmap is loaded through Other and every control is
/// built against this instance. initialize must also run before the start sub, which shows the form
/// and focuses the text box. Any exception that escapes shows a single error box, and the
/// constructor returns, which ends Main.
/// </summary>
public b4p(string[] args)
{
	try
	{
		CEnhancedObject = new EnhancedControls.CEnhancedObject(this);
		Other = new Other(this);
		dateFormat = "MM/dd/yyyy";
		timeFormat = "HH:mm";
		// Records the constructing thread, which is also the thread that runs the message loop
		// below.
		tdRunning = Thread.CurrentThread;
		b4pdir = Application.StartupPath;
		cPPC = "false";
		alFormsDisplayOrder = new ArrayList();
		var__main_args = args;
		initialize();
		_globals();
		__main_app_start();

		// The message loop starts only if shownForm is set once the start sub returns; otherwise
		// the constructor returns at once and the process ends.
		if (shownForm != null)
			Application.Run(shownForm);
	}
	catch(Exception ex)
	{
		MessageBox.Show("Error loading program.\n" + ex.Message, "Basic4ppc", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
	}
}
/// <summary>
/// Attaches a named sub to an event of the control registered under name. A control that implements
/// IEnhancedControl attaches the sub itself; any other object goes through CEnhancedObject, which
/// also receives the name.
/// </summary>
private void AddRuntimeEvent(string name, string eventName, string subName)
{
	if (htControls[name] is IEnhancedControl)
		(htControls[name] as IEnhancedControl).AddRunTimeEvent(eventName, subName);
	else
		CEnhancedObject.AddRunTimeEvent(htControls[name], name, eventName, subName);
}
/// <summary>
/// Equality in which the empty string and "0" count as equal in either order, so an unset value
/// matches zero. For example ("", "0") and ("0", "") both give true, while ("0", "00") gives false
/// because every other pair is compared as exact strings.
/// </summary>
public bool CompareEqual(string lSide,string rSide)
{
	if (lSide == "" && rSide == "0" || lSide == "0" && rSide == "")
		return true;

	return lSide == rSide;
}
/// <summary>
/// One-sided form: only an empty left side matches "0" on the right, so ("0", "") falls through to
/// the exact comparison and gives false. __main_button2_click passes "" on the right, so there it
/// reduces to a plain empty-text test.
/// </summary>
public bool LCompareEqual(string lSide,string rSide)
{
	if (lSide == "" && rSide == "0")
		return true;
	else
		return lSide == rSide;
}
/// <summary>
/// Mirror of LCompareEqual: only "0" on the left matches an empty right side.
/// </summary>
public bool RCompareEqual(string lSide,string rSide)
{
	if (lSide == "0" && rSide == "")
		return true;
	else
		return lSide == rSide;
}
/// <summary>
/// Open streams by key. CloseProgram casts every value to IStream to close it, so only IStream
/// objects belong here.
/// </summary>
public Hashtable htStreams = new Hashtable();
private Random rnd = new Random();
public System.Collections.CaseInsensitiveComparer caseNotCompare;
public System.Collections.Comparer caseCompare;
public CCompareNumbers numbersCompare;
/// <summary>
/// Design size of the form area; initialize sets the same 238 by 268 again.
/// </summary>
public int screenY = 268;
public int screenX = 238;
public string icon = "";
#endregion
#region application subs
/// <summary>
/// Set once the program is ending. From then on ShowError returns true without showing a dialog.
/// </summary>
public bool quitFlag = false;
private Other Other;
private string[] localVars;
public string dateFormat;
public string timeFormat;
public string b4pdir;
public static string cPPC;
public Thread tdRunning;
public Exception lastError;
/// <summary>
/// Reports an exception from the named sub and asks the user whether to continue. Returns true when
/// the program is quitting, either because it already was or because the user answered No, and
/// false when it should carry on. The handlers in this class ignore the result and simply return.
/// </summary>
public bool ShowError(Exception ex, string subName)
{
	// Restores the normal cursor in case the failing sub left a busy cursor showing.
	Cursor.Current = Cursors.Default;

	if (quitFlag)
		return true;

	// Enabled timers are switched off while the modal dialog is open, so their Tick events cannot
	// fire in the meantime. Only the timers this call disabled are remembered, so timers that were
	// already off stay off afterwards.
	ArrayList alDisableTimers = new ArrayList();
	object o;
	foreach(DictionaryEntry de in htControls)
	{
		o = de.Value;
		if (o is System.Windows.Forms.Timer)
			if (((System.Windows.Forms.Timer)o).Enabled)
			{
				((System.Windows.Forms.Timer)o).Enabled = false;
				alDisableTimers.Add(o);
			}
	}

	if (MessageBox.Show("An error occurred on sub " + subName + ".\r\n\r\n" + ex.Message + "\r\nContinue?", "Basic4ppc", MessageBoxButtons.YesNo, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1) == DialogResult.No)
	{
		// quitFlag is set before the main form closes, so any error raised while closing returns
		// at once instead of asking again.
		quitFlag = true;
		if (mainForm != null)
			mainForm.Close();
		
		return true;
	}
	else
	{
		// Timers are turned back on only when the user chooses to continue; after No they stay
		// disabled while the program closes.
		foreach(System.Windows.Forms.Timer t in alDisableTimers)
			t.Enabled = true;
		return false;
	}
}
/// <summary>
/// Shuts the program down. It marks the program as quitting, closes every registered stream, closes
/// the secondary forms, stops the timers, disposes every disposable control and empties both
/// registries before leaving the message loop.
/// </summary>
public void CloseProgram()
{
	// Set first, so any error raised during teardown is silenced by ShowError.
	quitFlag = true;
	shownForm = null;
	if (CEnhancedObject.htShemotAzamim != null)
		CEnhancedObject.htShemotAzamim.Clear();

	foreach(DictionaryEntry de in htStreams)
	{
		((IStream)de.Value).Close();
	}
	// Cleared only after the loop, because removing entries while enumerating a Hashtable throws.
	htStreams.Clear();

	object o;
	foreach(DictionaryEntry de in htControls)
	{
		o = de.Value;
		// The main form is not closed here, but it is still disposed in the step below along with
		// every other IDisposable entry. Timers are stopped before they are disposed.
		if (o is CEnhancedForm && (o != mainForm))
		{
			((CEnhancedForm)o).Close();
		}
		else if (o is System.Windows.Forms.Timer)
		{
			((System.Windows.Forms.Timer)o).Enabled = false;
		}
		// Disposal errors are swallowed, so one failing control cannot stop the rest from being
		// released.
		try
		{
			if (o != null && o is IDisposable)
				((IDisposable)o).Dispose();
		}
		catch
		{}
	}
	// Emptied after the loop for the same enumeration reason as htStreams.
	htControls.Clear();

	// ExitThread ends the message loop on the calling thread, which lets Application.Run in the
	// constructor return.
	GC.Collect();
	Application.ExitThread();
	Cursor.Current = Cursors.Default;
}
#endregion
	/// <summary>
	/// Runs in a single-threaded apartment, as Windows Forms requires. The constructor does all the
	/// work, including the message loop, so Main only creates the instance.
	/// </summary>
	[STAThread]
	private static void Main(string[] args) => new b4p(args);

	/// <summary>
	/// Called once by the constructor between initialize and the start sub. It sets nothing and
	/// returns the empty string that every sub here returns.
	/// </summary>
	private string _globals()
	{
		return "";
	}

	/// <summary>
	/// Turns text into a number using the fixed en-US culture. The empty string counts as 0; any
	/// other text must parse, or double.Parse throws, as it does for the "Error" text this form
	/// writes into its box. For example "12.5" gives 12.5 and "" gives 0.
	/// </summary>
	private static double toNumber(string s)
	{
		return s == "" ? 0 : double.Parse(s, cul);
	}

	/// <summary>
	/// One step of splitting a number into switch positions. If the remaining value in a is at
	/// least weight, the switch rises to Top 20 and the weight is subtracted; otherwise the switch
	/// drops to Top 60. The remainder comes back as text for the next, smaller weight, so the calls
	/// must run from the largest weight down. For example a = "300" with weight 256 raises the
	/// switch and returns "44".
	/// </summary>
	private static string setDip(CEnhancedImage dip, string a, double weight)
	{
		if (toNumber(a) >= weight)
		{
			// The remainder is turned back into text with the same culture, so the next toNumber
			// call parses it the same way.
			a = (toNumber(a) - weight).ToString(cul);
			dip.Top = 20;
		}
		else
		{
			dip.Top = 60;
		}
		return a;
	}

	/// <summary>
	/// Appends this key's digit to the text box. A leftover "Error" message is cleared first, so
	/// the new number does not start with it; every digit key below follows this pattern.
	/// </summary>
	private string __main_db6_click()
	{
		try
		{
			// The match is exact, so only the whole text "Error" is cleared.
			if (__main_textbox1.Text == "Error")
				__main_textbox1.Text = "";
			__main_textbox1.Text = __main_textbox1.Text + "6";
		}
		catch (Exception ex)
		{
			ShowError(ex, "__main_db6_click");
		}
		return "";
	}

	/// <summary>
	/// A leading zero is kept as typed; toNumber later reads "007" as 7.
	/// </summary>
	private string __main_db0_click()
	{
		try
		{
			if (__main_textbox1.Text == "Error")
				__main_textbox1.Text = "";
			__main_textbox1.Text = __main_textbox1.Text + "0";
		}
		catch (Exception ex)
		{
			ShowError(ex, "__main_db0_click");
		}
		return "";
	}

	private string __main_form2_close()
	{
		return "";
	}

	/// <summary>
	/// Flips this switch between off (Top 60) and on (Top 20). A Top of 60 becomes 20, and any
	/// other value becomes 60. Every dip handler uses the same toggle on its own image.
	/// </summary>
	private string __main_dip9_click()
	{
		try
		{
			__main_dip9.Top = (__main_dip9.Top == 60) ? 20 : 60;
		}
		catch (Exception ex)
		{
			ShowError(ex, "__main_dip9_click");
		}
		return "";
	}

	private string __main_dip1_click()
	{
		try
		{
			__main_dip1.Top = (__main_dip1.Top == 60) ? 20 : 60;
		}
		catch (Exception ex)
		{
			ShowError(ex, "__main_dip1_click");
		}
		return "";
	}

	/// <summary>
	/// Reads the switches back as a number. Each raised switch (Top 20) adds its weight, from dip1
	/// worth 1 up to dip9 worth 256, so the result lies between 0 and 511. For example, with dip9,
	/// dip4 and dip1 raised the sum is 256 + 8 + 1 = 265, written out with the fixed culture.
	/// </summary>
	private string __main_button1_click()
	{
		try
		{
			double total = 0;
			if (__main_dip9.Top == 20) total += 256;
			if (__main_dip8.Top == 20) total += 128;
			if (__main_dip7.Top == 20) total += 64;
			if (__main_dip6.Top == 20) total += 32;
			if (__main_dip5.Top == 20) total += 16;
			if (__main_dip4.Top == 20) total += 8;
			if (__main_dip3.Top == 20) total += 4;
			if (__main_dip2.Top == 20) total += 2;
			if (__main_dip1.Top == 20) total += 1;
			__main_textbox1.Text = total.ToString(cul);
		}
		catch (Exception ex)
		{
			ShowError(ex, "__main_button1_click");
		}
		return "";
	}

	private string __main_db4_click()
	{
		try
		{
			if (__main_textbox1.Text == "Error")
				__main_textbox1.Text = "";
			__main_textbox1.Text = __main_textbox1.Text + "4";
		}
		catch (Exception ex)
		{
			ShowError(ex, "__main_db4_click");
		}
		return "";
	}

	/// <summary>
	/// Shows the about image, which covers the whole form from 0,0; BringToFront lifts it above
	/// every other control.
	/// </summary>
	private string __main_button4_click()
	{
		try
		{
			__main_about.Visible = true;
			__main_about.BringToFront();
		}
		catch (Exception ex)
		{
			ShowError(ex, "__main_button4_click");
		}
		return "";
	}

	/// <summary>
	/// Clicking the about image hides it again and uncovers the switches and keys.
	/// </summary>
	private string __main_about_click()
	{
		try
		{
			__main_about.Visible = false;
		}
		catch (Exception ex)
		{
			ShowError(ex, "__main_about_click");
		}
		return "";
	}

	private string __main_db9_click()
	{
		try
		{
			if (__main_textbox1.Text == "Error")
				__main_textbox1.Text = "";
			__main_textbox1.Text = __main_textbox1.Text + "9";
		}
		catch (Exception ex)
		{
			ShowError(ex, "__main_db9_click");
		}
		return "";
	}

	private string __main_dip7_click()
	{
		try
		{
			__main_dip7.Top = (__main_dip7.Top == 60) ? 20 : 60;
		}
		catch (Exception ex)
		{
			ShowError(ex, "__main_dip7_click");
		}
		return "";
	}

	/// <summary>
	/// Quit menu: closes the form that initialize attaches this menu to.
	/// </summary>
	private string __main_menu1_click()
	{
		try
		{
			__main_form1.close();
		}
		catch (Exception ex)
		{
			ShowError(ex, "__main_menu1_click");
		}
		return "";
	}

	private string __main_db7_click()
	{
		try
		{
			if (__main_textbox1.Text == "Error")
				__main_textbox1.Text = "";
			__main_textbox1.Text = __main_textbox1.Text + "7";
		}
		catch (Exception ex)
		{
			ShowError(ex, "__main_db7_click");
		}
		return "";
	}

	private string __main_dip2_click()
	{
		try
		{
			__main_dip2.Top = (__main_dip2.Top == 60) ? 20 : 60;
		}
		catch (Exception ex)
		{
			ShowError(ex, "__main_dip2_click");
		}
		return "";
	}

	/// <summary>
	/// Reset lowers all nine switches to Top 60 and clears the text box, the same state initialize
	/// starts with.
	/// </summary>
	private string __main_button3_click()
	{
		try
		{
			__main_dip1.Top = 60;
			__main_dip2.Top = 60;
			__main_dip3.Top = 60;
			__main_dip4.Top = 60;
			__main_dip5.Top = 60;
			__main_dip6.Top = 60;
			__main_dip7.Top = 60;
			__main_dip8.Top = 60;
			__main_dip9.Top = 60;
			__main_textbox1.Text = "";
		}
		catch (Exception ex)
		{
			ShowError(ex, "__main_button3_click");
		}
		return "";
	}

	/// <summary>
	/// Runs once from the constructor after initialize. It shows the main form and puts keyboard
	/// focus in the text box, so typing goes there first.
	/// </summary>
	private string __main_app_start()
	{
		try
		{
			__main_form1.show();
			__main_textbox1.Focus();
		}
		catch (Exception ex)
		{
			ShowError(ex, "__main_app_start");
		}
		return "";
	}

	/// <summary>
	/// Turns the typed number into switch positions. A value above 511, or empty text, writes
	/// "Error" instead. Non-numeric text makes toNumber throw before any switch moves, and
	/// ShowError reports it. A negative value passes the test and lowers every switch. A fractional
	/// part below 1 is left over and dropped, so "3.5" sets the switches the same way as "3".
	/// </summary>
	private string __main_button2_click()
	{
		string a = "";
		try
		{
			a = __main_textbox1.Text;
			// toNumber runs first, so empty text becomes 0 and passes the range test; the
			// LCompareEqual test then catches it.
			if (toNumber(a) > 511 || LCompareEqual(a, ""))
			{
				__main_textbox1.Text = "Error";
			}
			else
			{
				// Weights go from largest to smallest, so each remainder is split greedily. Trace
				// for 300: 256 raises dip9 and leaves 44; 128 and 64 lower theirs; 32 raises dip6
				// and leaves 12; 16 lowers; 8 raises dip4 and leaves 4; 4 raises dip3 and leaves
				// 0; 2 and 1 lower. 256 + 32 + 8 + 4 = 300.
				a = setDip(__main_dip9, a, 256);
				a = setDip(__main_dip8, a, 128);
				a = setDip(__main_dip7, a, 64);
				a = setDip(__main_dip6, a, 32);
				a = setDip(__main_dip5, a, 16);
				a = setDip(__main_dip4, a, 8);
				a = setDip(__main_dip3, a, 4);
				a = setDip(__main_dip2, a, 2);
				a = setDip(__main_dip1, a, 1);
			}
		}
		catch (Exception ex)
		{
			ShowError(ex, "__main_button2_click");
		}
		return "";
	}

	private string __main_db2_click()
	{
		try
		{
			if (__main_textbox1.Text == "Error")
				__main_textbox1.Text = "";
			__main_textbox1.Text = __main_textbox1.Text + "2";
		}
		catch (Exception ex)
		{
			ShowError(ex, "__main_db2_click");
		}
		return "";
	}

	private string __main_db5_click()
	{
		try
		{
			if (__main_textbox1.Text == "Error")
				__main_textbox1.Text = "";
			__main_textbox1.Text = __main_textbox1.Text + "5";
		}
		catch (Exception ex)
		{
			ShowError(ex, "__main_db5_click");
		}
		return "";
	}

	/// <summary>
	/// Same toggle as the other switches; the value only changes when a button reads the switches.
	/// </summary>
	private string __main_dip5_click()
	{
		try
		{
			__main_dip5.Top = (__main_dip5.Top == 60) ? 20 : 60;
		}
		catch (Exception ex)
		{
			ShowError(ex, "__main_dip5_click");
		}
		return "";
	}

	private string __main_dip8_click()
	{
		try
		{
			__main_dip8.Top = (__main_dip8.Top == 60) ? 20 : 60;
		}
		catch (Exception ex)
		{
			ShowError(ex, "__main_dip8_click");
		}
		return "";
	}

	private string __main_db1_click()
	{
		try
		{
			if (__main_textbox1.Text == "Error")
				__main_textbox1.Text = "";
			__main_textbox1.Text = __main_textbox1.Text + "1";
		}
		catch (Exception ex)
		{
			ShowError(ex, "__main_db1_click");
		}
		return "";
	}

	private string __main_dip4_click()
	{
		try
		{
			__main_dip4.Top = (__main_dip4.Top == 60) ? 20 : 60;
		}
		catch (Exception ex)
		{
			ShowError(ex, "__main_dip4_click");
		}
		return "";
	}

	private string __main_dip3_click()
	{
		try
		{
			__main_dip3.Top = (__main_dip3.Top == 60) ? 20 : 60;
		}
		catch (Exception ex)
		{
			ShowError(ex, "__main_dip3_click");
		}
		return "";
	}

	private string __main_db8_click()
	{
		try
		{
			if (__main_textbox1.Text == "Error")
				__main_textbox1.Text = "";
			__main_textbox1.Text = __main_textbox1.Text + "8";
		}
		catch (Exception ex)
		{
			ShowError(ex, "__main_db8_click");
		}
		return "";
	}

	private string __main_db3_click()
	{
		try
		{
			if (__main_textbox1.Text == "Error")
				__main_textbox1.Text = "";
			__main_textbox1.Text = __main_textbox1.Text + "3";
		}
		catch (Exception ex)
		{
			ShowError(ex, "__main_db3_click");
		}
		return "";
	}

	private string __main_dip6_click()
	{
		try
		{
			__main_dip6.Top = (__main_dip6.Top == 60) ? 20 : 60;
		}
		catch (Exception ex)
		{
			ShowError(ex, "__main_dip6_click");
		}
		return "";
	}

	/// <summary>
	/// Builds the whole user interface in one pass. Handlers are registered in htSubs by name
	/// first. Then each control is created against this instance and given its name, position,
	/// size, colours and font. It is wired with AddEvents, added to the form and recorded in
	/// htControls under the same name. The form itself is created and registered before any control
	/// is added to it.
	/// </summary>
	private void initialize()
	{
		// Each sub is stored once under its own name. Hashtable.Add throws ArgumentException on a
		// repeated key, which would abort start-up through the constructor's catch.
		htSubs.Add("__main_dip6_click", new del0(__main_dip6_click));
		htSubs.Add("__main_db3_click", new del0(__main_db3_click));
		htSubs.Add("__main_db8_click", new del0(__main_db8_click));
		htSubs.Add("__main_dip3_click", new del0(__main_dip3_click));
		htSubs.Add("__main_dip4_click", new del0(__main_dip4_click));
		htSubs.Add("__main_db1_click", new del0(__main_db1_click));
		htSubs.Add("__main_dip8_click", new del0(__main_dip8_click));
		htSubs.Add("__main_dip5_click", new del0(__main_dip5_click));
		htSubs.Add("__main_db5_click", new del0(__main_db5_click));
		htSubs.Add("__main_db2_click", new del0(__main_db2_click));
		htSubs.Add("__main_button2_click", new del0(__main_button2_click));
		htSubs.Add("__main_app_start", new del0(__main_app_start));
		htSubs.Add("__main_button3_click", new del0(__main_button3_click));
		htSubs.Add("__main_dip2_click", new del0(__main_dip2_click));
		htSubs.Add("__main_db7_click", new del0(__main_db7_click));
		htSubs.Add("__main_menu1_click", new del0(__main_menu1_click));
		htSubs.Add("__main_dip7_click", new del0(__main_dip7_click));
		htSubs.Add("__main_db9_click", new del0(__main_db9_click));
		htSubs.Add("__main_about_click", new del0(__main_about_click));
		htSubs.Add("__main_button4_click", new del0(__main_button4_click));
		htSubs.Add("__main_db4_click", new del0(__main_db4_click));
		htSubs.Add("__main_button1_click", new del0(__main_button1_click));
		htSubs.Add("__main_dip1_click", new del0(__main_dip1_click));
		htSubs.Add("__main_dip9_click", new del0(__main_dip9_click));
		htSubs.Add("__main_form2_close", new del0(__main_form2_close));
		htSubs.Add("__main_db6_click", new del0(__main_db6_click));
		htSubs.Add("__main_db0_click", new del0(__main_db0_click));
		screenX = 238;
		screenY = 268;
		icon = "32.ico";
		__main_form1 = new CEnhancedForm(this);
		__main_form1.name = "__main_form1";
		__main_form1.Text = "DMX Calculator";
		__main_form1.BackColor = System.Drawing.Color.FromArgb(-2302756);
		// Paints the whole form surface once with its background colour when the form is created.
		__main_form1.graphics.FillRectangle(new SolidBrush(__main_form1.BackColor), 0, 0, __main_form1.Width, __main_form1.Height);
__main_form1.AddEvents();
		htControls.Add("__main_form1",__main_form1);
		// The digit keys share one row at Top 150, each 20 pixels wide and 21 apart, from key 1 at
		// Left 10 to key 0 at Left 199.
		__main_db0 = new CEnhancedButton(this);
		__main_db0.name = "__main_db0";
		__main_db0.Left = 199;
		__main_db0.Top = 150;
		__main_db0.Width = 20;
		__main_db0.Height = 25;
		__main_db0.Text = "0";
		__main_db0.BackColor = System.Drawing.Color.FromArgb(-2830136);
		__main_db0.ForeColor = System.Drawing.Color.FromArgb(-16777216);
		__main_db0.Enabled = true;
		__main_db0.Visible = true;
		// Only the size changes, to 9; the control's current font name and style are kept.
		__main_db0.Font = new Font(__main_db0.Font.Name, 9,__main_db0.Font.Style);
		__main_db0.AddEvents();
		__main_form1.Controls.Add(__main_db0);
		htControls.Add("__main_db0",__main_db0);
		__main_db9 = new CEnhancedButton(this);
		__main_db9.name = "__main_db9";
		__main_db9.Left = 178;
		__main_db9.Top = 150;
		__main_db9.Width = 20;
		__main_db9.Height = 25;
		__main_db9.Text = "9";
		__main_db9.BackColor = System.Drawing.Color.FromArgb(-2830136);
		__main_db9.ForeColor = System.Drawing.Color.FromArgb(-16777216);
		__main_db9.Enabled = true;
		__main_db9.Visible = true;
		__main_db9.Font = new Font(__main_db9.Font.Name, 9,__main_db9.Font.Style);
		__main_db9.AddEvents();
		__main_form1.Controls.Add(__main_db9);
		htControls.Add("__main_db9",__main_db9);
		__main_db8 = new CEnhancedButton(this);
		__main_db8.name = "__main_db8";
		__main_db8.Left = 157;
		__main_db8.Top = 150;
		__main_db8.Width = 20;
		__main_db8.Height = 25;
		__main_db8.Text = "8";
		__main_db8.BackColor = System.Drawing.Color.FromArgb(-2830136);
		__main_db8.ForeColor = System.Drawing.Color.FromArgb(-16777216);
		__main_db8.Enabled = true;
		__main_db8.Visible = true;
		__main_db8.Font = new Font(__main_db8.Font.Name, 9,__main_db8.Font.Style);
		__main_db8.AddEvents();
		__main_form1.Controls.Add(__main_db8);
		htControls.Add("__main_db8",__main_db8);
		__main_db7 = new CEnhancedButton(this);
		__main_db7.name = "__main_db7";
		__main_db7.Left = 136;
		__main_db7.Top = 150;
		__main_db7.Width = 20;
		__main_db7.Height = 25;
		__main_db7.Text = "7";
		__main_db7.BackColor = System.Drawing.Color.FromArgb(-2830136);
		__main_db7.ForeColor = System.Drawing.Color.FromArgb(-16777216);
		__main_db7.Enabled = true;
		__main_db7.Visible = true;
		__main_db7.Font = new Font(__main_db7.Font.Name, 9,__main_db7.Font.Style);
		__main_db7.AddEvents();
		__main_form1.Controls.Add(__main_db7);
		htControls.Add("__main_db7",__main_db7);
		__main_db6 = new CEnhancedButton(this);
		__main_db6.name = "__main_db6";
		__main_db6.Left = 115;
		__main_db6.Top = 150;
		__main_db6.Width = 20;
		__main_db6.Height = 25;
		__main_db6.Text = "6";
		__main_db6.BackColor = System.Drawing.Color.FromArgb(-2830136);
		__main_db6.ForeColor = System.Drawing.Color.FromArgb(-16777216);
		__main_db6.Enabled = true;
		__main_db6.Visible = true;
		__main_db6.Font = new Font(__main_db6.Font.Name, 9,__main_db6.Font.Style);
		__main_db6.AddEvents();
		__main_form1.Controls.Add(__main_db6);
		htControls.Add("__main_db6",__main_db6);
		__main_db5 = new CEnhancedButton(this);
		__main_db5.name = "__main_db5";
		__main_db5.Left = 94;
		__main_db5.Top = 150;
		__main_db5.Width = 20;
		__main_db5.Height = 25;
		__main_db5.Text = "5";
		__main_db5.BackColor = System.Drawing.Color.FromArgb(-2830136);
		__main_db5.ForeColor = System.Drawing.Color.FromArgb(-16777216);
		__main_db5.Enabled = true;
		__main_db5.Visible = true;
		__main_db5.Font = new Font(__main_db5.Font.Name, 9,__main_db5.Font.Style);
		__main_db5.AddEvents();
		__main_form1.Controls.Add(__main_db5);
		htControls.Add("__main_db5",__main_db5);
		__main_db4 = new CEnhancedButton(this);
		__main_db4.name = "__main_db4";
		__main_db4.Left = 73;
		__main_db4.Top = 150;
		__main_db4.Width = 20;
		__main_db4.Height = 25;
		__main_db4.Text = "4";
		__main_db4.BackColor = System.Drawing.Color.FromArgb(-2830136);
		__main_db4.ForeColor = System.Drawing.Color.FromArgb(-16777216);
		__main_db4.Enabled = true;
		__main_db4.Visible = true;
		__main_db4.Font = new Font(__main_db4.Font.Name, 9,__main_db4.Font.Style);
		__main_db4.AddEvents();
		__main_form1.Controls.Add(__main_db4);
		htControls.Add("__main_db4",__main_db4);
		__main_db3 = new CEnhancedButton(this);
		__main_db3.name = "__main_db3";
		__main_db3.Left = 52;
		__main_db3.Top = 150;
		__main_db3.Width = 20;
		__main_db3.Height = 25;
		__main_db3.Text = "3";
		__main_db3.BackColor = System.Drawing.Color.FromArgb(-2830136);
		__main_db3.ForeColor = System.Drawing.Color.FromArgb(-16777216);
		__main_db3.Enabled = true;
		__main_db3.Visible = true;
		__main_db3.Font = new Font(__main_db3.Font.Name, 9,__main_db3.Font.Style);
		__main_db3.AddEvents();
		__main_form1.Controls.Add(__main_db3);
		htControls.Add("__main_db3",__main_db3);
		__main_db2 = new CEnhancedButton(this);
		__main_db2.name = "__main_db2";
		__main_db2.Left = 31;
		__main_db2.Top = 150;
		__main_db2.Width = 20;
		__main_db2.Height = 25;
		__main_db2.Text = "2";
		__main_db2.BackColor = System.Drawing.Color.FromArgb(-2830136);
		__main_db2.ForeColor = System.Drawing.Color.FromArgb(-16777216);
		__main_db2.Enabled = true;
		__main_db2.Visible = true;
		__main_db2.Font = new Font(__main_db2.Font.Name, 9,__main_db2.Font.Style);
		__main_db2.AddEvents();
		__main_form1.Controls.Add(__main_db2);
		htControls.Add("__main_db2",__main_db2);
		__main_db1 = new CEnhancedButton(this);
		__main_db1.name = "__main_db1";
		__main_db1.Left = 10;
		__main_db1.Top = 150;
		__main_db1.Width = 20;
		__main_db1.Height = 25;
		__main_db1.Text = "1";
		__main_db1.BackColor = System.Drawing.Color.FromArgb(-2830136);
		__main_db1.ForeColor = System.Drawing.Color.FromArgb(-16777216);
		__main_db1.Enabled = true;
		__main_db1.Visible = true;
		__main_db1.Font = new Font(__main_db1.Font.Name, 9,__main_db1.Font.Style);
		__main_db1.AddEvents();
		__main_form1.Controls.Add(__main_db1);
		htControls.Add("__main_db1",__main_db1);
		// The four action buttons form a two-by-two grid: button1 and button2 at Top 185, button3
		// and button4 at Top 225.
		__main_button4 = new CEnhancedButton(this);
		__main_button4.name = "__main_button4";
		__main_button4.Left = 125;
		__main_button4.Top = 225;
		__main_button4.Width = 95;
		__main_button4.Height = 30;
		__main_button4.Text = "About";
		__main_button4.BackColor = System.Drawing.Color.FromArgb(-2830136);
		__main_button4.ForeColor = System.Drawing.Color.FromArgb(-16777216);
		__main_button4.Enabled = true;
		__main_button4.Visible = true;
		__main_button4.Font = new Font(__main_button4.Font.Name, 9,__main_button4.Font.Style);
		__main_button4.AddEvents();
		__main_form1.Controls.Add(__main_button4);
		htControls.Add("__main_button4",__main_button4);
		__main_button3 = new CEnhancedButton(this);
		__main_button3.name = "__main_button3";
		__main_button3.Left = 10;
		__main_button3.Top = 225;
		__main_button3.Width = 95;
		__main_button3.Height = 30;
		__main_button3.Text = "Reset";
		__main_button3.BackColor = System.Drawing.Color.FromArgb(-2830136);
		__main_button3.ForeColor = System.Drawing.Color.FromArgb(-16777216);
		__main_button3.Enabled = true;
		__main_button3.Visible = true;
		__main_button3.Font = new Font(__main_button3.Font.Name, 9,__main_button3.Font.Style);
		__main_button3.AddEvents();
		__main_form1.Controls.Add(__main_button3);
		htControls.Add("__main_button3",__main_button3);
		__main_button2 = new CEnhancedButton(this);
		__main_button2.name = "__main_button2";
		__main_button2.Left = 125;
		__main_button2.Top = 185;
		__main_button2.Width = 95;
		__main_button2.Height = 30;
		__main_button2.Text = "Show DIP";
		__main_button2.BackColor = System.Drawing.Color.FromArgb(-2830136);
		__main_button2.ForeColor = System.Drawing.Color.FromArgb(-16777216);
		__main_button2.Enabled = true;
		__main_button2.Visible = true;
		__main_button2.Font = new Font(__main_button2.Font.Name, 9,__main_button2.Font.Style);
		__main_button2.AddEvents();
		__main_form1.Controls.Add(__main_button2);
		htControls.Add("__main_button2",__main_button2);
		// Switch images start at Top 60, the off position that every handler and setDip use, so
		// the form opens with a value of 0. They run right to left, from dip9 at Left 203 to dip1
		// at Left 39, and all share one bitmap loaded through Other.
		__main_dip9 = new CEnhancedImage(this);
		__main_dip9.name = "__main_dip9";
		__main_dip9.Left = 203;
		__main_dip9.Top = 60;
		__main_dip9.Width = 15;
		__main_dip9.Height = 15;
		__main_dip9.BackColor = System.Drawing.Color.FromArgb(-657956);
		__main_dip9.Enabled = true;
		__main_dip9.Visible = true;
		__main_dip9.MyImageMode = "cCenterImage";
		__main_dip9.MyBitmap = Other.GetBitmapFromResource("b4p.button.jpg");
		__main_dip9.AddEvents();
		__main_form1.Controls.Add(__main_dip9);
		htControls.Add("__main_dip9",__main_dip9);
		__main_dip8 = new CEnhancedImage(this);
		__main_dip8.name = "__main_dip8";
		__main_dip8.Left = 182;
		__main_dip8.Top = 60;
		__main_dip8.Width = 15;
		__main_dip8.Height = 15;
		__main_dip8.BackColor = System.Drawing.Color.FromArgb(-657956);
		__main_dip8.Enabled = true;
		__main_dip8.Visible = true;
		__main_dip8.MyImageMode = "cCenterImage";
		__main_dip8.MyBitmap = Other.GetBitmapFromResource("b4p.button.jpg");
		__main_dip8.AddEvents();
		__main_form1.Controls.Add(__main_dip8);
		htControls.Add("__main_dip8",__main_dip8);
		__main_dip7 = new CEnhancedImage(this);
		__main_dip7.name = "__main_dip7";
		__main_dip7.Left = 161;
		__main_dip7.Top = 60;
		__main_dip7.Width = 15;
		__main_dip7.Height = 15;
		__main_dip7.BackColor = System.Drawing.Color.FromArgb(-657956);
		__main_dip7.Enabled = true;
		__main_dip7.Visible = true;
		__main_dip7.MyImageMode = "cCenterImage";
		__main_dip7.MyBitmap = Other.GetBitmapFromResource("b4p.button.jpg");
		__main_dip7.AddEvents();
		__main_form1.Controls.Add(__main_dip7);
		htControls.Add("__main_dip7",__main_dip7);
		__main_button1 = new CEnhancedButton(this);
		__main_button1.name = "__main_button1";
		__main_button1.Left = 10;
		__main_button1.Top = 185;
		__main_button1.Width = 95;
		__main_button1.Height = 30;
		__main_button1.Text = "Get DMX";
		__main_button1.BackColor = System.Drawing.Color.FromArgb(-2830136);
		__main_button1.ForeColor = System.Drawing.Color.FromArgb(-16777216);
		__main_button1.Enabled = true;
		__main_button1.Visible = true;
		__main_button1.Font = new Font(__main_button1.Font.Name, 9,__main_button1.Font.Style);
		__main_button1.AddEvents();
		__main_form1.Controls.Add(__main_button1);
		htControls.Add("__main_button1",__main_button1);
		__main_dip6 = new CEnhancedImage(this);
		__main_dip6.name = "__main_dip6";
		__main_dip6.Left = 141;
		__main_dip6.Top = 60;
		__main_dip6.Width = 15;
		__main_dip6.Height = 15;
		__main_dip6.BackColor = System.Drawing.Color.FromArgb(-657956);
		__main_dip6.Enabled = true;
		__main_dip6.Visible = true;
		__main_dip6.MyImageMode = "cCenterImage";
		__main_dip6.MyBitmap = Other.GetBitmapFromResource("b4p.button.jpg");
		__main_dip6.AddEvents();
		__main_form1.Controls.Add(__main_dip6);
		htControls.Add("__main_dip6",__main_dip6);
		__main_dip5 = new CEnhancedImage(this);
		__main_dip5.name = "__main_dip5";
		__main_dip5.Left = 121;
		__main_dip5.Top = 60;
		__main_dip5.Width = 15;
		__main_dip5.Height = 15;
		__main_dip5.BackColor = System.Drawing.Color.FromArgb(-657956);
		__main_dip5.Enabled = true;
		__main_dip5.Visible = true;
		__main_dip5.MyImageMode = "cCenterImage";
		__main_dip5.MyBitmap = Other.GetBitmapFromResource("b4p.button.jpg");
		__main_dip5.AddEvents();
		__main_form1.Controls.Add(__main_dip5);
		htControls.Add("__main_dip5",__main_dip5);
		__main_dip4 = new CEnhancedImage(this);
		__main_dip4.name = "__main_dip4";
		__main_dip4.Left = 101;
		__main_dip4.Top = 60;
		__main_dip4.Width = 15;
		__main_dip4.Height = 15;
		__main_dip4.BackColor = System.Drawing.Color.FromArgb(-657956);
		__main_dip4.Enabled = true;
		__main_dip4.Visible = true;
		__main_dip4.MyImageMode = "cCenterImage";
		__main_dip4.MyBitmap = Other.GetBitmapFromResource("b4p.button.jpg");
		__main_dip4.AddEvents();
		__main_form1.Controls.Add(__main_dip4);
		htControls.Add("__main_dip4",__main_dip4);
		__main_dip3 = new CEnhancedImage(this);
		__main_dip3.name = "__main_dip3";
		__main_dip3.Left = 80;
		__main_dip3.Top = 60;
		__main_dip3.Width = 15;
		__main_dip3.Height = 15;
		__main_dip3.BackColor = System.Drawing.Color.FromArgb(-657956);
		__main_dip3.Enabled = true;
		__main_dip3.Visible = true;
		__main_dip3.MyImageMode = "cCenterImage";
		__main_dip3.MyBitmap = Other.GetBitmapFromResource("b4p.button.jpg");
		__main_dip3.AddEvents();
		__main_form1.Controls.Add(__main_dip3);
		htControls.Add("__main_dip3",__main_dip3);
		__main_dip2 = new CEnhancedImage(this);
		__main_dip2.name = "__main_dip2";
		__main_dip2.Left = 59;
		__main_dip2.Top = 60;
		__main_dip2.Width = 15;
		__main_dip2.Height = 15;
		__main_dip2.BackColor = System.Drawing.Color.FromArgb(-657956);
		__main_dip2.Enabled = true;
		__main_dip2.Visible = true;
		__main_dip2.MyImageMode = "cCenterImage";
		__main_dip2.MyBitmap = Other.GetBitmapFromResource("b4p.button.jpg");
		__main_dip2.AddEvents();
		__main_form1.Controls.Add(__main_dip2);
		htControls.Add("__main_dip2",__main_dip2);
		__main_dip1 = new CEnhancedImage(this);
		__main_dip1.name = "__main_dip1";
		__main_dip1.Left = 39;
		__main_dip1.Top = 60;
		__main_dip1.Width = 15;
		__main_dip1.Height = 15;
		__main_dip1.BackColor = System.Drawing.Color.FromArgb(-657956);
		__main_dip1.Enabled = true;
		__main_dip1.Visible = true;
		__main_dip1.MyImageMode = "cCenterImage";
		__main_dip1.MyBitmap = Other.GetBitmapFromResource("b4p.button.jpg");
		__main_dip1.AddEvents();
		__main_form1.Controls.Add(__main_dip1);
		htControls.Add("__main_dip1",__main_dip1);
		// Single-line entry box between the header image and the digit row. It holds both the
		// typed number and the "Error" message.
		__main_textbox1 = new CEnhancedTextBox(this);
		__main_textbox1.name = "__main_textbox1";
		__main_textbox1.Left = 10;
		__main_textbox1.Top = 108;
		__main_textbox1.Width = 213;
		__main_textbox1.Text = "";
		__main_textbox1.BackColor = System.Drawing.Color.FromArgb(-1);
		__main_textbox1.ForeColor = System.Drawing.Color.FromArgb(-16777216);
		__main_textbox1.Enabled = true;
		__main_textbox1.Visible = true;
		__main_textbox1.Height = 35;
		__main_textbox1.Font = new Font(__main_textbox1.Font.Name, 14,__main_textbox1.Font.Style);
		__main_textbox1.multiline = false;
		__main_textbox1.AddEvents();
		__main_form1.Controls.Add(__main_textbox1);
		htControls.Add("__main_textbox1",__main_textbox1);
		__main_image2 = new CEnhancedImage(this);
		__main_image2.name = "__main_image2";
		__main_image2.Left = 10;
		__main_image2.Top = 10;
		__main_image2.Width = 213;
		__main_image2.Height = 90;
		__main_image2.BackColor = System.Drawing.Color.FromArgb(-657956);
		__main_image2.Enabled = true;
		__main_image2.Visible = true;
		__main_image2.MyImageMode = "cCenterImage";
		__main_image2.MyBitmap = Other.GetBitmapFromResource("b4p.image copy.jpg");
		__main_image2.AddEvents();
		__main_form1.Controls.Add(__main_image2);
		htControls.Add("__main_image2",__main_image2);
		// Full-form image, 240 by 270, created hidden; button4 shows it and clicking it hides it.
		__main_about = new CEnhancedImage(this);
		__main_about.name = "__main_about";
		__main_about.Left = 0;
		__main_about.Top = 0;
		__main_about.Width = 240;
		__main_about.Height = 270;
		__main_about.BackColor = System.Drawing.Color.FromArgb(-657956);
		__main_about.Enabled = true;
		__main_about.Visible = false;
		__main_about.MyImageMode = "cCenterImage";
		__main_about.MyBitmap = Other.GetBitmapFromResource("b4p.bk copy.png");
		__main_about.AddEvents();
		__main_form1.Controls.Add(__main_about);
		htControls.Add("__main_about",__main_about);
		// The menu is not added to the form's Controls; AddToObject attaches it to the form by its
		// registered name.
		__main_menu1 = new CEnhancedMenu(this);
		__main_menu1.name = "__main_menu1";
		__main_menu1.Text = "Quit";
		__main_menu1.Enabled = true;
		__main_menu1.Checked = false;
		__main_menu1.AddToObject("__main_form1");
__main_menu1.AddEvents();
		htControls.Add("__main_menu1",__main_menu1);
	}
}
