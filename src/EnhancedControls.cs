namespace Dbasic.EnhancedControls;
using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

/// <summary>
/// A control that connects its own events to the subs in b4p.htSubs.
/// </summary>
public interface IEnhancedControl
{
	void AddRunTimeEvent(string eventName, string subName);
}

public interface IStream
{
	void Close();
}

/// <summary>
/// The type of b4p.numbersCompare. Nothing calls a member of it.
/// </summary>
public class CCompareNumbers
{
}

/// <summary>
/// The name-to-control table, enumerated as DictionaryEntry.
/// </summary>
public class CHtControls : Hashtable
{
}

public class CEnhancedObject
{
	private b4p b4p;
	public Hashtable htShemotAzamim = new Hashtable();

	public CEnhancedObject(b4p b4p)
	{
		this.b4p = b4p;
	}

	/// <summary>
	/// Connects each sub registered as "name_event" to that event of the control. The table that
	/// initialize fills is the one list of handlers.
	/// </summary>
	public void AddEvents(IEnhancedControl control, string name)
	{
		foreach (string subName in b4p.htSubs.Keys)
			if (subName.StartsWith(name + "_"))
				control.AddRunTimeEvent(subName.Substring(name.Length + 1), subName);
	}

	/// <summary>
	/// Runs the sub subName whenever o raises the event eventName (case does not matter). The
	/// sub sees the object's name in b4p.sender.
	/// </summary>
	public void AddRunTimeEvent(object o, string name, string eventName, string subName)
	{
		EventInfo ei = o.GetType().GetEvent(eventName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
		ei.AddEventHandler(o, Delegate.CreateDelegate(ei.EventHandlerType, new Sub(b4p, name, subName), typeof(Sub).GetMethod("Run")));
	}

	private class Sub
	{
		private b4p b4p;
		private string name;
		private string subName;

		public Sub(b4p b4p, string name, string subName)
		{
			this.b4p = b4p;
			this.name = name;
			this.subName = subName;
		}

		public void Run(object o, EventArgs e)
		{
			b4p.sender = name;
			((b4p.del0)b4p.htSubs[subName])();
		}
	}
}

public class CEnhancedForm : Form, IEnhancedControl
{
	private b4p b4p;
	/// <summary>
	/// Draws on the form's background, so that what is drawn here is what the form shows.
	/// </summary>
	public Graphics graphics;

	public CEnhancedForm(b4p b4p)
	{
		this.b4p = b4p;
		BackgroundImage = new Bitmap(b4p.screenX, b4p.screenY);
		graphics = Graphics.FromImage(BackgroundImage);
	}

	public string name
	{
		get { return Name; }
		set { Name = value; }
	}

	public void AddEvents()
	{
		b4p.CEnhancedObject.AddEvents(this, name);
	}

	/// <summary>
	/// The event "close" is the form's FormClosed.
	/// </summary>
	public void AddRunTimeEvent(string eventName, string subName)
	{
		b4p.CEnhancedObject.AddRunTimeEvent(this, name, eventName == "close" ? "FormClosed" : eventName, subName);
	}

	/// <summary>
	/// The first form shown is the main form. The client area is sized after the menu bar is
	/// attached, so that the whole screen that the layout is made for lies below it.
	/// </summary>
	public void show()
	{
		if (b4p.mainForm == null)
			b4p.mainForm = this;
		b4p.shownForm = this;
		ClientSize = new Size(b4p.screenX, b4p.screenY);
		Show();
	}

	public void close()
	{
		Close();
	}

	/// <summary>
	/// Closing the main form, in any way, ends the program.
	/// </summary>
	protected override void OnFormClosed(FormClosedEventArgs e)
	{
		base.OnFormClosed(e);
		if (this == b4p.mainForm)
			b4p.CloseProgram();
	}
}

public class CEnhancedButton : Button, IEnhancedControl
{
	private b4p b4p;

	public CEnhancedButton(b4p b4p)
	{
		this.b4p = b4p;
	}

	public string name
	{
		get { return Name; }
		set { Name = value; }
	}

	public void AddEvents()
	{
		b4p.CEnhancedObject.AddEvents(this, name);
	}

	public void AddRunTimeEvent(string eventName, string subName)
	{
		b4p.CEnhancedObject.AddRunTimeEvent(this, name, eventName, subName);
	}
}

public class CEnhancedImage : PictureBox, IEnhancedControl
{
	private b4p b4p;

	public CEnhancedImage(b4p b4p)
	{
		this.b4p = b4p;
	}

	public string name
	{
		get { return Name; }
		set { Name = value; }
	}

	/// <summary>
	/// "c" and the name of a PictureBoxSizeMode, such as "cCenterImage".
	/// </summary>
	public string MyImageMode
	{
		set { SizeMode = (PictureBoxSizeMode)Enum.Parse(typeof(PictureBoxSizeMode), value.Substring(1)); }
	}

	public Bitmap MyBitmap
	{
		set { Image = value; }
	}

	public void AddEvents()
	{
		b4p.CEnhancedObject.AddEvents(this, name);
	}

	public void AddRunTimeEvent(string eventName, string subName)
	{
		b4p.CEnhancedObject.AddRunTimeEvent(this, name, eventName, subName);
	}
}

public class CEnhancedTextBox : TextBox, IEnhancedControl
{
	private b4p b4p;

	public CEnhancedTextBox(b4p b4p)
	{
		this.b4p = b4p;
	}

	public string name
	{
		get { return Name; }
		set { Name = value; }
	}

	public bool multiline
	{
		set { Multiline = value; }
	}

	public void AddEvents()
	{
		b4p.CEnhancedObject.AddEvents(this, name);
	}

	public void AddRunTimeEvent(string eventName, string subName)
	{
		b4p.CEnhancedObject.AddRunTimeEvent(this, name, eventName, subName);
	}
}

public class CEnhancedMenu : MenuItem, IEnhancedControl
{
	private b4p b4p;

	public CEnhancedMenu(b4p b4p)
	{
		this.b4p = b4p;
	}

	public string name
	{
		get { return Name; }
		set { Name = value; }
	}

	/// <summary>
	/// Puts the item on the menu bar of the form registered under formName.
	/// </summary>
	public void AddToObject(string formName)
	{
		Form form = (Form)b4p.htControls[formName];
		if (form.Menu == null)
			form.Menu = new MainMenu();
		form.Menu.MenuItems.Add(this);
	}

	public void AddEvents()
	{
		b4p.CEnhancedObject.AddEvents(this, name);
	}

	public void AddRunTimeEvent(string eventName, string subName)
	{
		b4p.CEnhancedObject.AddRunTimeEvent(this, name, eventName, subName);
	}
}

public class Other
{
	public Other(b4p b4p)
	{
	}

	/// <summary>
	/// The picture embedded in the program under that name, as a 32 bpp copy: Mono does not draw
	/// a 24 bpp picture that fills its box.
	/// </summary>
	public Bitmap GetBitmapFromResource(string name)
	{
		return new Bitmap(Image.FromStream(typeof(Other).Assembly.GetManifestResourceStream(name)));
	}
}
