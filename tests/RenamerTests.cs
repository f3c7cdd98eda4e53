/*
 * Each test opens the renamer's main window through MainWindow.Run, in a fresh working folder that
 * the window field creates and Dispose deletes. Preferences are edited with Prefer before Run.
 * Inside the job, controls are found by name, check boxes are clicked, and modal windows are
 * caught by MainWindow.Dialog, which returns their caption. Checks placed after Run read files as
 * the program left them once its window had closed.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Selbera.Machinery.ImageRenamer;
using Xunit;

namespace Selbera.Tests
{
  public class RenamerTests : IDisposable
  {
    readonly MainWindow window = new MainWindow();

    public void Dispose()
    {
      // Deletes the whole working folder, including the copied preferences, any images, and the
      // rename log.
      Directory.Delete(window.Folder, true);
    }

    void Click(CheckBox box)
    {
      // OnClick is what a mouse click runs: it toggles the box, then raises Click.
      typeof(CheckBox).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
    }

    /// <summary>
    /// The returned caption is null when listing opened no modal window, so callers use Assert.Null
    /// as the success check.
    /// </summary>
    string ListImages(string folder, string types)
    {
      window.Control<TextBox>("m_txtDirectoryPath").Text = folder;
      window.Control<TextBox>("m_txtFileTypes").Text = types;
      return MainWindow.Dialog(() => window.Control<Button>("m_btnListFiles").PerformClick());
    }

    [Fact]
    public void StartsWithTheSavedPreferencesAndShowsTheExampleName()
    {
      // Prefer asserts the text is present, so these edits rely on the shipped defaults of
      // C:\images and "_" delimiters.
      window.Prefer(@"C:\images", "/srv/photos");
      window.Prefer("<Value>_</Value>", "<Value>-</Value>");
      window.Run(() =>
      {
        Assert.Equal("/srv/photos", window.Control<TextBox>("m_txtDirectoryPath").Text);
        Assert.Equal("jpg", window.Control<TextBox>("m_txtFileTypes").Text);
        // With delimiter 1 set to "-", the default parts are the number, then the dimensions after
        // delimiter 3, which is still "_".
        Assert.Equal("ex: 0001-800x600.jpg", window.Example);
      });
    }

    [Fact]
    public void ListImagesListsTheChosenTypesAndSavesThemAsRecent()
    {
      // Only a.jpg and b.png match the chosen types; c.txt must stay out of the list.
      foreach (string name in new[] { "a.jpg", "b.png", "c.txt" })
        File.WriteAllText(Path.Combine(window.Folder, name), "");
      window.Run(() =>
      {
        // The extra spaces around and between the types must not matter to the listing.
        Assert.Null(ListImages(window.Folder, " jpg   png "));
        Assert.Equal(new[] { "a.jpg", "b.png" }, window.Control<TextBox>("m_txtList0").Lines.OrderBy(n => n));
        // A folder that does not exist brings up a modal window rather than an exception.
        Assert.Equal("Unrecognized directory", ListImages(Path.Combine(window.Folder, "none"), "jpg"));
      });
      // Read after Run, so the values saved on close are included; the types are expected to be
      // kept exactly as typed, spaces and all.
      string preferences = File.ReadAllText(window.Preferences);
      Assert.Contains("<Recent>" + window.Folder + "</Recent>", preferences);
      Assert.Contains("<Recent> jpg   png </Recent>", preferences);
    }

    [Fact]
    public void ThePreviewPutsEachPartAfterItsOwnDelimiter()
    {
      // Each delimiter gets its own character (1 '-', 2 '+', 3 '=', 4 '~', 5 '#'). Prefer strips
      // "\r", so the "\n" plus four spaces in the pattern matches either line ending.
      for (int id = 1; id <= 5; id++)
        window.Prefer("<Id>" + id + "</Id>\n    <Value>_</Value>", "<Id>" + id + "</Id><Value>" + "-+=~#"[id - 1] + "</Value>");
      window.Run(() =>
      {
        window.Control<TextBox>("m_txtPrefix").Text = "trip";
        window.Control<TextBox>("m_txtSuffix").Text = "end";
        Click(window.Control<CheckBox>("m_chkOriginalName"));
        Click(window.Control<CheckBox>("m_chkIncludeArCode"));
        // Traced part by part: prefix trip, '-' 0001, '+' OriginalName, '=' 800x600, '~' L, '#'
        // end. Each part follows the delimiter of its own number.
        Assert.Equal("ex: trip-0001+OriginalName=800x600~L#end.jpg", window.Example);

        Click(window.Control<CheckBox>("m_chkDimensions"));
        Click(window.Control<CheckBox>("m_chkNumberImages"));
        window.Control<TextBox>("m_txtPrefix").Text = "";
        // With the prefix, number and dimensions gone, the first remaining part drops its
        // delimiter, while L and end keep '~' and '#'.
        Assert.Equal("ex: OriginalName~L#end.jpg", window.Example);

        Click(window.Control<CheckBox>("m_chkOriginalName"));
        // Turning the original name off while numbering is off is expected to turn numbering back
        // on.
        Assert.True(window.Control<CheckBox>("m_chkNumberImages").Checked);
        Assert.Equal("ex: 0001~L#end.jpg", window.Example);
        // Unchecking numbering now would leave neither a number nor an original name, so a modal
        // "Action not allowed" is expected and the box stays checked.
        Assert.Equal("Action not allowed", MainWindow.Dialog(() => Click(window.Control<CheckBox>("m_chkNumberImages"))));
        Assert.True(window.Control<CheckBox>("m_chkNumberImages").Checked);
        Assert.Equal("ex: 0001~L#end.jpg", window.Example);
      });
    }

    [Fact]
    public void RenameImagesNamesEachImageFromItsSizeAndLogsTheNames()
    {
      string folder = Path.Combine(window.Folder, "photos");
      Directory.CreateDirectory(folder);
      // Sizes pick the aspect codes: 40x30 is wider (L), 30x40 is taller (P), and 20x20 is even
      // (E).
      foreach (var image in new[] { new { Name = "wide.jpg", Width = 40, Height = 30 },
        new { Name = "tall.png", Width = 30, Height = 40 }, new { Name = "even.png", Width = 20, Height = 20 } })
      {
        using (Bitmap bitmap = new Bitmap(image.Width, image.Height))
          bitmap.Save(Path.Combine(folder, image.Name), image.Name.EndsWith("jpg") ? ImageFormat.Jpeg : ImageFormat.Png);
      }
      // Has a .jpg name but unreadable content, so it is listed but expected to keep its name.
      File.WriteAllText(Path.Combine(folder, "notes.jpg"), "not an image");
      string[] before = null, after = null;
      window.Run(() =>
      {
        Assert.Null(ListImages(folder, "jpg png"));
        before = window.Control<TextBox>("m_txtList0").Lines;
        window.Control<TextBox>("m_txtPrefix").Text = "trip";
        window.Control<TextBox>("m_txtSuffix").Text = "end";
        Click(window.Control<CheckBox>("m_chkOriginalName"));
        Click(window.Control<CheckBox>("m_chkIncludeArCode"));
        Assert.Equal("All done", MainWindow.Dialog(() => window.Control<Button>("m_btnRenameFiles").PerformClick()));
        after = window.Control<TextBox>("m_txtList1").Lines;
      });
      // The number is "000" plus the file's list index, and the original name keeps its extension.
      // For example, wide.jpg at index 2 becomes trip_0002_wide.jpg_40x30_L_end.jpg.
      string[] expected = before.Select((name, i) => name == "notes.jpg" ? name : "trip_000" + i + "_" + name + "_" +
        (name == "wide.jpg" ? "40x30_L" : name == "tall.png" ? "30x40_P" : "20x20_E") + "_end" + Path.GetExtension(name)).ToArray();
      Assert.Equal(expected, after);
      // Apart from .txt files, which include the log, the folder must hold exactly the expected
      // names.
      Assert.Equal(expected.OrderBy(n => n), Directory.GetFiles(folder).Select(Path.GetFileName).Where(n => !n.EndsWith(".txt")).OrderBy(n => n));
      // Single fails unless exactly one log exists. Each log line is the old name, three tabs,
      // then the new name, and notes.jpg maps to itself.
      string log = Directory.GetFiles(folder, "rhgIR*.txt").Single();
      Assert.Equal(before.Select((name, i) => name + "\t\t\t" + expected[i]), File.ReadAllLines(log));
    }

    [Fact]
    public void EditedDelimitersAndCodesAreSavedAndUsed()
    {
      window.Run(() =>
      {
        // The aspect code is turned on so the example shows delimiters 3 and 4 and the code.
        Click(window.Control<CheckBox>("m_chkIncludeArCode"));
        Assert.Equal("Customize Delimiters", MainWindow.Dialog(() => window.Menu("m_miOptionsEditDelimiters").PerformClick(), dialog =>
        {
          for (int id = 1; id <= 5; id++)
          {
            TextBox box = (TextBox)dialog.Controls.Find("m_txtD" + id, true).Single();
            // Every delimiter box starts at the shipped "_".
            Assert.Equal("_", box.Text);
            box.Text = "" + "-+=~#"[id - 1];
          }
          ((Button)dialog.Controls.Find("m_btnOk", true).Single()).PerformClick();
        }));
        // With no prefix, delimiter 1 never shows: 0001, '=' 800x600, '~' L.
        Assert.Equal("ex: 0001=800x600~L.jpg", window.Example);

        Assert.Equal("Aspect Ratio Codes", MainWindow.Dialog(() => window.Menu("m_miOptionsEditARcodes").PerformClick(), dialog =>
        {
          TextBox landscape = (TextBox)dialog.Controls.Find("m_txtARL", true).Single();
          Assert.Equal("L", landscape.Text);
          Assert.Equal("P", dialog.Controls.Find("m_txtARP", true).Single().Text);
          Assert.Equal("E", dialog.Controls.Find("m_txtARE", true).Single().Text);
          landscape.Text = "Wide";
          ((Button)dialog.Controls.Find("m_btnOk", true).Single()).PerformClick();
        }));
        Assert.Equal("ex: 0001=800x600~Wide.jpg", window.Example);
      });
      // "\r" is removed so the expected "\n" plus four spaces matches on any line ending.
      string preferences = File.ReadAllText(window.Preferences).Replace("\r", "");
      Assert.Contains("<Id>3</Id>\n    <Value>=</Value>", preferences);
      Assert.Contains("<Id>landscape</Id>\n    <Value>Wide</Value>", preferences);
    }

    [Fact]
    public void BrowseAndFileOpenPutThePickedFilesFolderIntoThePathBox()
    {
      string folder = Path.Combine(window.Folder, "picked");
      Directory.CreateDirectory(folder);
      // Not an image: Mono's dialog makes thumbnails of images on a thread that deadlocks or
      // crashes when the dialog closes before it is done.
      File.WriteAllText(Path.Combine(folder, "one.txt"), "");
      // Used by both open paths. The file-name box is the one ComboBox whose style is DropDown.
      // The first Open enters the folder and the second picks the file.
      Action<Form> pick = dialog =>
      {
        // As a user does: type the folder and open it, then type the file's name and open that.
        ComboBox fileName = dialog.Controls.OfType<ComboBox>().Single(box => box.DropDownStyle == ComboBoxStyle.DropDown);
        Button open = dialog.Controls.OfType<Button>().Single(button => button.Text == "Open");
        fileName.Text = folder;
        open.PerformClick();
        fileName.Text = "one.txt";
        open.PerformClick();
      };
      window.Run(() =>
      {
        TextBox path = window.Control<TextBox>("m_txtDirectoryPath");
        // Browse is expected to show a window captioned "Open" and to put the picked file's
        // folder, not the file, into the path box.
        Assert.Equal("Open", MainWindow.Dialog(() => window.Control<Button>("m_btnBrowse").PerformClick(), pick));
        Assert.Equal(folder, path.Text);
        // Cleared so the next check shows that File Open wrote the folder itself.
        path.Text = "";
        Assert.Equal("Open", MainWindow.Dialog(() => window.Menu("m_miFileOpen").PerformClick(), pick));
        Assert.Equal(folder, path.Text);
      });
    }

    [Fact]
    public void HelpShowsTheAboutBoxAndNamesTheShippedHelpFile()
    {
      window.Run(() =>
      {
        Assert.Equal("About Selbera Image Renamer", MainWindow.Dialog(() => window.Menu("m_miHelpAbout").PerformClick(), about =>
        {
          // The link is expected to cover the whole label text, from index 0 for its full length.
          Assert.Equal(new Size(298, 199), about.BackgroundImage.Size);
          LinkLabel link = (LinkLabel)about.Controls.Find("m_llblSelbera", true).Single();
          Assert.Equal(0, link.Links[0].Start);
          Assert.Equal(link.Text.Length, link.Links[0].Length);
        }));
        window.Menu("m_miHelpContents").PerformClick();
        // Only the help path is checked: it must name the Documentation.chm copied into the
        // working folder.
        Assert.EndsWith("Documentation.chm", Config.Help);
        Assert.True(File.Exists(Config.Help));
      });
    }

    [Fact]
    public void FileExitEndsTheProgram()
    {
      window.Run(() =>
      {
        window.Menu("m_miFileExit").PerformClick();
        // Run closes the form only when it is still open, so this checks that the menu item
        // disposed it first.
        Assert.True(window.Form.IsDisposed);
      });
    }
  }
}
