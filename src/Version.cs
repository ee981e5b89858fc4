using System;
using System.Net;
using System.Reflection;
using System.Windows.Forms;

namespace Image___SNES_converter
{
    /// <summary>
    /// The update check: the latest version number is read as text from the URL under [Update] in
    /// settings.ini, its last line, and compared with this program's assembly version.
    /// </summary>
    static class Version
    {
        static System.Version current = Assembly.GetExecutingAssembly().GetName().Version;

        // Speaks only when a newer version is out; a failed check at start says nothing.
        public static void OnLoad()
        {
            try
            {
                if (IsUpdateAvailable(out System.Version latest))
                    MessageBox.Show($"Version {latest} is out.", "Update");
            }
            catch (Exception) { }
        }

        public static void ManualCheck()
        {
            string message;
            try
            {
                if (IsUpdateAvailable(out System.Version latest))
                    message = $"Version {latest} is out.";
                else
                    message = $"This version ({current}) is up to date.";
            }
            catch (Exception)
            {
                message = "Could not check for updates.";
            }
            MessageBox.Show(message, "Update");
        }

        // Throws when the URL cannot be read or holds no version number.
        public static bool IsUpdateAvailable(out System.Version latest)
        {
            string url = new StoredData().Read("Update", "URL");
            using (WebClient client = new WebClient())
            {
                string[] lines = client.DownloadString(url).Trim().Split('\n');
                latest = System.Version.Parse(lines[lines.Length - 1].Trim());
            }
            return latest > current;
        }
    }
}
