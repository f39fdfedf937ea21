using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

/// <summary>
/// The tests' driver: started with the program's own arguments, it runs Ripper.exe's entry point
/// and works its open windows as a user would, on commands read from stdin, one a line:
/// "click|KEY" (a disabled control answers "disabled"), "get|KEY|PROPERTY", "set|KEY|PROPERTY|VALUE",
/// "message" (the open message box's text). KEY is a visible control's Name or Text. Each command gets one answer line, led by "=".
/// </summary>
static class Driver
{
    [STAThread]
    static void Main()
    {
        var ui = new Control();
        ui.CreateControl();
        new Thread(() => Serve(ui)) { IsBackground = true }.Start();
        Assembly.Load("Ripper").EntryPoint.Invoke(null, null);
    }

    static void Serve(Control ui)
    {
        string line;
        while ((line = Console.In.ReadLine()) != null)
        {
            string[] words = line.Split('|');
            string answer;
            try
            {
                answer = (string)ui.Invoke(new Func<string>(() => Run(words)));
            }
            catch (Exception e)
            {
                answer = "error " + (e.InnerException ?? e).Message;
            }
            Console.Out.WriteLine("=" + answer);
            Console.Out.Flush();
        }
    }

    /// <summary>Runs on the UI thread. A click is posted, so a dialog that it opens doesn't block the answer.</summary>
    static string Run(string[] words)
    {
        if (words[0] == "message")
        {
            Form box = Forms().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
            return box == null ? "none" : (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
        }
        Control control = Forms().Select(f => Find(f, words[1])).FirstOrDefault(c => c != null);
        if (control == null)
        {
            return "missing";
        }
        switch (words[0])
        {
            case "click":
                if (!control.Enabled)
                {
                    return "disabled";
                }
                control.BeginInvoke(new Action(() => Click(control)));
                return "ok";
            case "get":
                return Convert.ToString(control.GetType().GetProperty(words[2]).GetValue(control, null));
            case "set":
                PropertyInfo property = control.GetType().GetProperty(words[2]);
                property.SetValue(control, Convert.ChangeType(words[3], property.PropertyType), null);
                return "ok";
        }
        return "unknown command";
    }

    /// <summary>Clicks as a user does. What the click throws ends the program, as nothing handles it.</summary>
    static void Click(Control control)
    {
        try
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }
        catch (TargetInvocationException e)
        {
            Console.Error.WriteLine(e.InnerException);
            Environment.Exit(3);
        }
    }

    /// <summary>The open windows, the latest first.</summary>
    static Form[] Forms()
    {
        return Application.OpenForms.Cast<Form>().Where(f => f.Visible).Reverse().ToArray();
    }

    static Control Find(Control parent, string key)
    {
        foreach (Control child in parent.Controls)
        {
            if (!child.Visible)
            {
                continue;
            }
            if (child.Name == key || child.Text == key)
            {
                return child;
            }
            Control found = Find(child, key);
            if (found != null)
            {
                return found;
            }
        }
        return null;
    }
}
