/*
 * Builds a random temp folder holding three files, two of them nested, and points the shared
 * UninstallTool at it. It then checks that each file is deleted, logged by its path and counted
 * once in the progress reports.
 */
using System.Collections.Generic;
using System.IO;
using Uninstall.Utilites;
using Xunit;

namespace Uninstall.Tests
{
  public class UninstallToolTests
  {
    [Fact]
    public void Uninstall_DeletesEveryFileUnderTheFolder_LoggingEachAndReaching100()
    {
      var folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
      var files = new[] { Path.Combine(folder, "app.exe"), Path.Combine(folder, "data", "a.dat"), Path.Combine(folder, "data", "b.dat") };
      foreach (var file in files)
      {
        Directory.CreateDirectory(Path.GetDirectoryName(file));
        File.WriteAllText(file, "x");
      }
      var log = new List<string>();
      var progress = new List<double>();
      // The singleton keeps this InstallFolder and both handlers after the test, so later users of
      // Instance see them too.
      var tool = UninstallTool.Instance;
      tool.InstallFolder = folder;
      tool.EventLog += log.Add;
      tool.EventProgress += progress.Add;

      tool.Uninstall();

      Assert.All(files, file => Assert.False(File.Exists(file)));
      Assert.Equal(new HashSet<string>(files), new HashSet<string>(log));
      Assert.Equal(files.Length, progress.Count);
      // With three files the reports are 33.33…, 66.66… and 100.0 * 3 / 3, which is exactly 100.
      Assert.Equal(100, progress[progress.Count - 1]);
      Directory.Delete(folder, true);
    }
  }
}
