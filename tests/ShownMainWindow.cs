using System;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Explorer;
using Xunit;

/// <summary>
/// Runs the main window as Bootstrap.Main does, in a message loop of its own thread, and plays
/// steps once it is shown, where the trees and the list can take the focus. The settings go to a
/// temporary file; the catalogs' changes are dropped before the window closes.
/// </summary>
static class ShownMainWindow
{
    public static void Run(Action<fenbeTix.fenbeTix> steps)
    {
        string settingsPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Exception error = null;
        Thread ui = new Thread(() =>
        {
            try
            {
                fenbeTix.fenbeTix window = new fenbeTix.fenbeTix();
                fenbeTix.fenbeTix.ExtensionRegistry.DatabasePath = settingsPath;
                window.Shown += (sender, e) => window.BeginInvoke(new Action(() =>
                {
                    try
                    {
                        steps(window);
                    }
                    catch (Exception ex)
                    {
                        error = ex;
                    }
                    foreach (NodeHelper catalog in fenbeTix.fenbeTix.cnc)
                    {
                        catalog.ChangeCount = 0;
                    }
                    window.Close();
                }));
                Application.Run(window);
            }
            catch (Exception ex)
            {
                error = error ?? ex;
            }
        });
        ui.SetApartmentState(ApartmentState.STA);
        try
        {
            ui.Start();
            Assert.True(ui.Join(TimeSpan.FromMinutes(2)));
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }
        finally
        {
            File.Delete(settingsPath);
        }
    }

    /// <summary>A key pressed on a control, as its KeyDown handlers see it.</summary>
    public static void Press(Control control, Keys key)
    {
        typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { new KeyEventArgs(key) });
        Application.DoEvents();
    }
}
