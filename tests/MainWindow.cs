using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Selbera.Machinery.ImageRenamer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Selbera.Tests
{
  /// <summary>
  /// Starts the renamer through MainForm.Main, as the program does, in a working directory of its
  /// own holding copies of the shipped ImageRenamer.xml and Documentation.chm, and finds its
  /// controls by name.
  /// </summary>
  class MainWindow
  {
    public readonly string Folder = Path.Combine(Path.GetTempPath(), "ir" + Guid.NewGuid().ToString("N"));
    public MainForm Form;
    Exception error;

    public MainWindow()
    {
      Directory.CreateDirectory(Folder);
      foreach (string shipped in new[] { "ImageRenamer.xml", "Documentation.chm" })
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../Selbera.Machinery.ImageRenamer", shipped),
          Path.Combine(Folder, shipped));
    }

    public string Preferences { get { return Path.Combine(Folder, "ImageRenamer.xml"); } }

    /// <summary>
    /// Replaces text in the copy of ImageRenamer.xml before the renamer starts.
    /// </summary>
    public void Prefer(string from, string to)
    {
      string text = File.ReadAllText(Preferences).Replace("\r", "");
      Assert.Contains(from, text);
      File.WriteAllText(Preferences, text.Replace(from, to));
    }

    /// <summary>
    /// Runs Main until job has run on the open main window, then closes the window if the job
    /// left it open. Whatever the job or an event handler threw is thrown here.
    /// </summary>
    public void Run(Action job)
    {
      Environment.CurrentDirectory = Folder;
      ThreadExceptionEventHandler onError = (s, e) => { error = e.Exception; Application.ExitThread(); };
      Application.ThreadException += onError;
      System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
      timer.Tick += (s, e) =>
      {
        Form = Application.OpenForms.OfType<MainForm>().FirstOrDefault(f => f.Visible);
        if (Form == null) return;
        timer.Stop();
        try { job(); }
        catch (Exception x) { error = x; }
        if (!Form.IsDisposed) Form.Close();
      };
      timer.Start();
      typeof(MainForm).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
      timer.Dispose();
      Application.ThreadException -= onError;
      if (error != null) throw new Exception("The renamer failed", error);
    }

    public T Control<T>(string name) where T : Control
    {
      return (T)Form.Controls.Find(name, true).Single();
    }

    public MenuItem Menu(string name)
    {
      return (MenuItem)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
    }

    public string Example { get { return Control<TextBox>("m_txtNewName").Text; } }

    /// <summary>
    /// Calls open, which shows a modal window, hands that window to inDialog and closes it if it
    /// is still open. Returns the window's caption, or null when none opened; whatever inDialog
    /// threw is thrown here.
    /// </summary>
    public static string Dialog(Action open, Action<Form> inDialog = null)
    {
      Form[] before = Application.OpenForms.Cast<Form>().ToArray();
      string caption = null;
      Exception error = null;
      int ticks = 0;
      System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
      timer.Tick += (s, e) =>
      {
        Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && !before.Contains(f));
        // The window gets a few ticks to settle: Mono's file dialog deadlocks when it closes while
        // its thumbnail thread is still loading the folder.
        if (dialog == null || ++ticks < 6) return;
        timer.Stop();
        caption = dialog.Text;
        try { if (inDialog != null) inDialog(dialog); }
        catch (Exception x) { error = x; }
        if (!dialog.IsDisposed && dialog.Visible) dialog.Close();
      };
      timer.Start();
      try { open(); }
      finally { timer.Dispose(); }
      if (error != null) throw new Exception("The " + caption + " window failed", error);
      return caption;
    }
  }
}
