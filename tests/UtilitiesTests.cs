/*
 * Calls the Selbera.Utilities helpers directly: base conversion, locally and over HTTP from a
 * start script, delimiter splitting, file listing, renaming and moving, Resource reading, SQL
 * scrubbing, text repetition and array resizing. xUnit builds a new instance for each test, so
 * each test gets its own temporary folder from the constructor, deleted with its contents in
 * Dispose.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Selbera.Utilities;
using Xunit;

namespace Selbera.Tests
{
  public class UtilitiesTests : IDisposable
  {
    readonly string folder = Path.Combine(Path.GetTempPath(), "su" + Guid.NewGuid().ToString("N"));

    public UtilitiesTests()
    {
      Directory.CreateDirectory(folder);
    }

    public void Dispose()
    {
      Directory.Delete(folder, true);
    }

    /// <summary>
    /// Creates or overwrites a file in the test folder and returns its full path.
    /// </summary>
    string Write(string name, string text)
    {
      string path = Path.Combine(folder, name);
      File.WriteAllText(path, text);
      return path;
    }

    [Fact]
    public void BaseConvertGivesHexadecimalAndZooDecimal()
    {
      BaseConvert service = new BaseConvert();
      Assert.Equal("FF", service.ToHex("255"));
      Assert.Equal("-FF", service.ToHex("-255"));
      Assert.Equal("0", service.ToHex("0"));
      Assert.Equal("Z", service.ToZoo("35"));
      Assert.Equal("10", service.ToZoo("36"));
      Assert.Equal("ZZ", service.ToZoo("1295"));
      // Long.MinValue is -2^63, which in hex is 8 followed by fifteen zeros, and the sign is kept.
      Assert.Equal("-8000000000000000", service.ToHex(long.MinValue.ToString()));
    }

    [Fact]
    public void BaseConvertIsServedOverHttpByItsStartScript()
    {
      // Port 0 lets the system pick a free port, which is released at once so the script can bind
      // it.
      TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
      probe.Start();
      int port = ((IPEndPoint)probe.LocalEndpoint).Port;
      probe.Stop();
      string script = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
        "../../../../Selbera.Utilities/web/start.sh"));
      // bash runs start.sh with the port as its argument, from the script's own folder.
      Process host = Process.Start(new ProcessStartInfo("bash", script + " " + port)
        { UseShellExecute = false, WorkingDirectory = Path.GetDirectoryName(script) });
      try
      {
        // Only the element text is matched, not the XML namespace the response carries.
        Assert.Contains(">FF</string>", Post(port, "ToHex", "255"));
        Assert.Contains(">ZZ</string>", Post(port, "ToZoo", "1295"));
      }
      finally
      {
        // In finally, so the host is stopped even when a request fails. kill sends TERM, and the
        // host then has 30 seconds to exit.
        Process.Start("kill", "-TERM " + host.Id).WaitForExit();
        Assert.True(host.WaitForExit(30000));
      }
    }

    /// <summary>
    /// Posts strNumber form-encoded to the service method. A WebException is retried every 500 ms
    /// while attempt is below 120; the 121st failure passes the filter and is thrown, about 60
    /// seconds in.
    /// </summary>
    static string Post(int port, string method, string number)
    {
      string url = "http://127.0.0.1:" + port + "/BaseConvert.asmx/" + method;
      for (int attempt = 0; ; attempt++)
      {
        try
        {
          using (WebClient client = new WebClient())
          {
            client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
            return client.UploadString(url, "strNumber=" + number);
          }
        }
        catch (WebException) when (attempt < 120)
        {
          Thread.Sleep(500);
        }
      }
    }

    [Fact]
    public void DelimiterFindsPositionsDataAndSubstrings()
    {
      string line = "|ab||cd|e|";
      int[] positions = Delimiter.Positions("|", line);
      // Indexes of each "|" in "|ab||cd|e|".
      Assert.Equal(new[] { 0, 3, 4, 7, 9 }, positions);
      // Data is the text between consecutive positions, so positions 3 and 4 yield an empty
      // string.
      Assert.Equal(new[] { "ab", "", "cd", "e" }, Delimiter.Data(positions, line));
      Assert.Equal(new[] { "ab", "", "cd", "e" }, Delimiter.Data("|", line));
      // Each entry runs from the start through one more delimiter.
      Assert.Equal(new[] { "|", "|ab|", "|ab||", "|ab||cd|", "|ab||cd|e|" }, Delimiter.SubstringsFromStart("|", line));
      Assert.Equal(Delimiter.SubstringsFromStart("|", line), Delimiter.SubstringsFromStart(positions, line));
      Assert.Empty(Delimiter.Data(new int[0], line));
      // No delimiter found yields no data, not the whole line.
      Assert.Empty(Delimiter.Data(",", "abc"));
      Assert.Equal(new[] { "a", "bc" }, Delimiter.Data("::", "::a::bc::"));
      // The matches at 1 and 2 overlap, and only the first is expected.
      Assert.Equal(new[] { 1 }, Delimiter.Positions("--", "a---b"));
      Assert.Equal(new[] { "::", "::a::" }, Delimiter.SubstringsFromStart("::", "::a::"));
    }

    [Fact]
    public void FileManagementListsRenamesAndMovesFiles()
    {
      Write("a.jpg", "a");
      Write("b.png", "b");
      Write("c.txt", "c");
      // Types are joined by "|", and names come back without the folder.
      string[] listed = FileManagement.GetFileList(folder, "jpg|png");
      Array.Sort(listed);
      Assert.Equal(new[] { "a.jpg", "b.png" }, listed);

      Write("old.txt", "old");
      Write("taken.txt", "taken");
      // Renaming onto an existing name is expected to replace that file with the renamed one's
      // content.
      FileManagement.RenameFile(Path.Combine(folder, "old.txt"), "taken.txt");
      Assert.False(File.Exists(Path.Combine(folder, "old.txt")));
      Assert.Equal("old", File.ReadAllText(Path.Combine(folder, "taken.txt")));

      string moved = Path.Combine(folder, "moved.txt");
      // Moving a source that does not exist is expected to create an empty file at the target
      // instead of throwing.
      FileManagement.MoveFile(Path.Combine(folder, "missing.txt"), moved);
      Assert.True(File.Exists(moved));
      Assert.Equal(0, new FileInfo(moved).Length);
    }

    [Fact]
    public void ResourceRereadsItsFileAndReportsProblemsAsText()
    {
      Resource resource = new Resource();
      // Problems come back as Content text rather than exceptions.
      Assert.Equal("Missing FilePath.", resource.Content);

      resource.Path = Write("notes.txt", "first");
      Assert.Equal("first", resource.Content);
      Write("notes.txt", "second");
      // Content rereads the file on each read, so the overwrite shows at once.
      Assert.Equal("second", resource.Content);
      Write("notes.txt", "");
      Assert.Equal("", resource.Content);

      resource.Path = Path.Combine(folder, "gone.txt");
      Assert.Equal("welterelResource could not find the file " + resource.Path, resource.Content);

      // The pattern is a regular expression. With no match, the result holds one null element
      // rather than being empty.
      Assert.Equal(new string[] { null }, resource.FileList(folder, @"\.cs$"));
      Assert.Equal(new[] { "notes.txt" }, resource.FileList(folder, @"\.txt$"));
    }

    [Fact]
    public void SqlScrubRemovesPipesTrimsAndDoublesApostrophes()
    {
      // " O'Bri|en| " loses its pipes to become " O'Brien ", is trimmed, and then its apostrophe
      // is doubled.
      Assert.Equal("O''Brien", Data.SqlScrub(" O'Bri|en| "));
      Assert.Null(Data.SqlScrub(null));
    }

    [Fact]
    public void MultiplyRepeatsTheText()
    {
      Assert.Equal("ababab", StringObject.Multiply("ab", 3));
      Assert.Equal("", StringObject.Multiply("ab", 0));
      // Negative counts act like zero.
      Assert.Equal("", StringObject.Multiply("ab", -2));
    }

    [Fact]
    public void ReDimensionKeepsEachElementInPlace()
    {
      // Growing pads with the default value, and shrinking drops the tail.
      Assert.Equal(new[] { 1, 2, 0 }, ArrayObject.ReDimension(new[] { 1, 2 }, 3));
      Assert.Equal(new[] { "a" }, ArrayObject.ReDimension(new[] { "a", "b" }, 1));

      int[,] grid = ArrayObject.ReDimension(new[,] { { 1, 2, 3 }, { 4, 5, 6 } }, 3, 2);
      // A 2x3 grid becomes 3x2: column 2 is dropped, the new row is zeros, and every kept value
      // stays at its index.
      Assert.Equal(new[,] { { 1, 2 }, { 4, 5 }, { 0, 0 } }, grid);

      int[,,] cube = new int[2, 2, 2];
      cube[1, 1, 1] = 8;
      cube[0, 1, 0] = 3;
      // Going from 2x2x2 to 3x2x1 keeps [0,1,0]=3 and loses [1,1,1]=8, whose last index falls
      // outside the new length of 1.
      int[,,] resized = ArrayObject.ReDimension(cube, 3, 2, 1);
      Assert.Equal(3, resized.GetLength(0));
      Assert.Equal(1, resized.GetLength(2));
      Assert.Equal(3, resized[0, 1, 0]);
      Assert.Equal(0, resized[1, 1, 0]);
    }

    [Fact]
    public void ErrorPathsThrow()
    {
      // Only whole numbers parse, so "12.5" throws FormatException.
      Assert.Throws<FormatException>(() => new BaseConvert().ToHex("12.5"));
      Assert.Throws<OverflowException>(() => ArrayObject.ReDimension(new int[1], -1));
      // A malformed types pattern is expected to throw ArgumentException.
      Assert.Throws<ArgumentException>(() => FileManagement.GetFileList(folder, "[jpg"));
      // A missing folder throws here.
      Assert.Throws<DirectoryNotFoundException>(() => FileManagement.GetFileList(Path.Combine(folder, "none"), "jpg"));
    }
  }
}
