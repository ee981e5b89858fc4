/*
 * Round-trips values through separate StoredData instances, and serves version text from a temp
 * file to the update check.
 */
using System.IO;
using Image___SNES_converter;
using Xunit;

namespace SNESConverter.Tests
{
    // Both tests write settings.ini beside the tests, so they share one class and run in turn.
    public class SettingsTests
    {
        [Fact]
        public void StoredPathComesBackThroughNewStoredData()
        {
            // A key written twice reads back its last value, while a missing key or section reads
            // as an empty string.
            new StoredData().Write("ROM", "Path", "/tmp/first.sfc");
            new StoredData().Write("Extra", "Key", "value");
            new StoredData().Write("ROM", "Path", "/tmp/game.sfc");

            StoredData sd = new StoredData();
            Assert.Equal("/tmp/game.sfc", sd.Read("ROM", "Path"));
            Assert.Equal("value", sd.Read("Extra", "Key"));
            Assert.Equal("", sd.Read("ROM", "Missing"));
            Assert.Equal("", sd.Read("Missing", "Path"));
        }

        [Fact]
        public void UpdateCheckComparesServedVersionWithOwn()
        {
            string file = Path.GetTempFileName();
            new StoredData().Write("Update", "URL", new System.Uri(file).AbsoluteUri);

            // Only the last line after trimming is parsed, so the trailing newline and the first
            // line are ignored.
            File.WriteAllText(file, "# stand-in\n99.0.0.0\n");
            Assert.True(Image___SNES_converter.Version.IsUpdateAvailable(out System.Version latest));
            Assert.Equal(new System.Version(99, 0, 0, 0), latest);

            // This is the version of the assembly holding ROM. An equal version is not newer, so
            // no update is reported.
            File.WriteAllText(file, typeof(ROM).Assembly.GetName().Version.ToString());
            Assert.False(Image___SNES_converter.Version.IsUpdateAvailable(out _));

            File.Delete(file);
            // Once the file is gone, the download fails and the exception reaches the caller.
            Assert.ThrowsAny<System.Exception>(() => Image___SNES_converter.Version.IsUpdateAvailable(out _));
        }
    }
}
