using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using App.Ui;
using Explorer;
using Xunit;

/// <summary>
/// Runs the main window as Bootstrap.Main does, in a message loop of its own thread, and plays
/// steps once it is shown, where the trees and the list can take the focus. The settings go to a
/// temporary file; the catalogs' changes are dropped before the window closes. The tests that
/// need the window before its Load, or a dialog of their own, share its thread and its helpers.
/// </summary>
static class ShownMainWindow
{
    const BindingFlags Members = BindingFlags.NonPublic | BindingFlags.Instance;

    /// <summary>
    /// Plays steps on the shown main window, then closes it. With settings, the window starts on a
    /// settings file that they set up, as the options dialog saves it.
    /// </summary>
    public static void Run(Action<fenbeTix.fenbeTix> steps, Action<MainForm> settings = null)
    {
        string settingsPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Exception failed = null;
        try
        {
            if (settings != null)
            {
                using (MainForm store = new MainForm())
                {
                    store.DatabasePath = settingsPath;
                    settings(store);
                    Assert.True(store.Save());
                }
            }
            Start(settingsPath, window => window.Shown += (sender, e) => window.BeginInvoke(new Action(() =>
            {
                try
                {
                    steps(window);
                }
                catch (Exception ex)
                {
                    failed = ex;
                }
                DropChanges();
                window.Close();
            })));
        }
        finally
        {
            File.Delete(settingsPath);
            // The steps' error first: what went wrong in the loop after it most likely follows from it.
            if (failed != null)
            {
                ExceptionDispatchInfo.Capture(failed).Throw();
            }
        }
    }

    /// <summary>
    /// Starts the main window on the given settings file in a message loop of its own thread;
    /// hook gives it the test's handlers first, one of which must close it.
    /// </summary>
    public static void Start(string settingsPath, Action<fenbeTix.fenbeTix> hook)
    {
        OnOwnThread(() =>
        {
            fenbeTix.fenbeTix window = new fenbeTix.fenbeTix();
            fenbeTix.fenbeTix.ExtensionRegistry.DatabasePath = settingsPath;
            hook(window);
            Application.Run(window);
        }, TimeSpan.FromMinutes(2));
    }

    /// <summary>
    /// Plays steps on the main window before its Load, on the calling thread: BuildTree readies
    /// its first catalog in ItemCatalog, as for a new document. The catalogs' changes are dropped
    /// before the window is disposed, and the catalogs leave the list of open catalogs, which
    /// outlives the window: a later main window would close each at its own close.
    /// </summary>
    public static void BeforeLoad(Action<fenbeTix.fenbeTix> steps)
    {
        using (fenbeTix.fenbeTix window = new fenbeTix.fenbeTix())
        {
            window.BuildTree(0, 0);
            try
            {
                steps(window);
            }
            finally
            {
                DropChanges();
                fenbeTix.fenbeTix.treePages.Clear();
            }
        }
    }

    /// <summary>
    /// Runs body on an STA thread of its own, so that a dialog or a wait that never ends fails the
    /// test instead of hanging it: fails unless the thread ends within the timeout, and with the
    /// body's error or one that its forms report to Application.ThreadException.
    /// </summary>
    public static void OnOwnThread(Action body, TimeSpan timeout)
    {
        Exception error = null;
        ThreadExceptionEventHandler onError = (sender, e) => { error = error ?? e.Exception; Application.ExitThread(); };
        Thread ui = new Thread(() =>
        {
            try
            {
                body();
            }
            catch (Exception ex)
            {
                error = error ?? ex;
            }
        }) { IsBackground = true };
        ui.SetApartmentState(ApartmentState.STA);
        Application.ThreadException += onError;
        try
        {
            ui.Start();
            Assert.True(ui.Join(timeout));
        }
        finally
        {
            Application.ThreadException -= onError;
        }
        if (error != null)
        {
            ExceptionDispatchInfo.Capture(error).Throw();
        }
    }

    /// <summary>The open catalogs' changes dropped, so that no close asks to save them.</summary>
    static void DropChanges()
    {
        foreach (NodeHelper catalog in fenbeTix.fenbeTix.treePages)
        {
            catalog.ChangeCount = 0;
        }
    }

    /// <summary>Runs a job that asks its questions in message dialogs, each answered Yes.</summary>
    public static void AnsweringYes(Action job)
    {
        using (System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 300 })
        {
            answer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form is App.Dialogs.MessageDialog && form.Visible)
                    {
                        form.DialogResult = DialogResult.Yes;
                    }
                }
            };
            answer.Start();
            job();
        }
    }

    /// <summary>
    /// Handles the window's messages for up to steps times 50 ms, until done holds: under a
    /// window manager the focus and the activation come back from the X server a moment later.
    /// </summary>
    public static void WaitFor(Func<bool> done, int steps = 20)
    {
        for (int i = 0; i < steps && !done(); i++)
        {
            Thread.Sleep(50);
            Application.DoEvents();
        }
    }

    /// <summary>A key pressed on a control, as its KeyDown handlers see it.</summary>
    public static void Press(Control control, Keys key)
    {
        typeof(Control).GetMethod("OnKeyDown", Members).Invoke(control, new object[] { new KeyEventArgs(key) });
        Application.DoEvents();
    }

    /// <summary>A field of the owner's class, or of a class it derives from, kept to itself or not.</summary>
    public static T Field<T>(object owner, string name)
    {
        for (Type type = owner.GetType(); type != null; type = type.BaseType)
        {
            FieldInfo field = type.GetField(name, Members | BindingFlags.Public | BindingFlags.DeclaredOnly);
            if (field != null)
            {
                return (T)field.GetValue(owner);
            }
        }
        throw new MissingFieldException(owner.GetType().FullName, name);
    }

    /// <summary>Calls a method that the owner's class, or a class it derives from, keeps to itself.</summary>
    public static object Call(object owner, string name, params object[] args)
    {
        for (Type type = owner.GetType(); type != null; type = type.BaseType)
        {
            MethodInfo method = type.GetMethod(name, Members | BindingFlags.DeclaredOnly);
            if (method != null)
            {
                return method.Invoke(owner, args);
            }
        }
        throw new MissingMethodException(owner.GetType().FullName, name);
    }

    /// <summary>The controls under parent, at every depth.</summary>
    public static IEnumerable<Control> All(Control parent)
    {
        foreach (Control child in parent.Controls)
        {
            yield return child;
            foreach (Control grandChild in All(child)) yield return grandChild;
        }
    }
}
