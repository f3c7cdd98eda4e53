using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Selbera.Tests
{
  public class RenamerTests
  {
    [Fact]
    public void StartsWithTheSavedPreferencesAndShowsTheExampleName()
    {
      MainWindow window = new MainWindow();
      File.WriteAllText(window.Preferences, File.ReadAllText(window.Preferences)
        .Replace(@"C:\images", "/srv/photos").Replace("<Value>_</Value>", "<Value>-</Value>"));
      window.Run(() =>
      {
        Assert.Equal("/srv/photos", window.Control<TextBox>("m_txtDirectoryPath").Text);
        Assert.Equal("jpg", window.Control<TextBox>("m_txtFileTypes").Text);
        Assert.Equal("ex: 0001-800x600.jpg", window.Example);
      });
    }
  }
}
