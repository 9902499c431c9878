using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

// Shared by QDBSetup.Tests and Setup.Tests: the setup programs show message boxes, which need a
// display (Xvfb) and wait to be closed.
static class Dialogs
{
    // Runs run() while a timer closes each MessageBox it shows, keeping the boxes' texts.
    public static int WithDialogsClosed(List<string> texts, Func<int> run)
    {
        Timer timer = new Timer { Interval = 200 };
        timer.Tick += delegate
        {
            foreach (Form f in new List<Form>(Application.OpenForms.Cast<Form>()))
            {
                FieldInfo fi = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (fi == null) continue;
                texts.Add((string)fi.GetValue(f));
                f.Close();
            }
        };
        timer.Start();
        try { return run(); }
        finally { timer.Dispose(); }
    }
}
