using System;
using System.Diagnostics;
using System.IO;

namespace Seldetra.Tests
{
    /// <summary>
    /// Runs the built seldetra program, as a user does, in a new temporary
    /// folder that holds the given files (name, text, name, text, ...),
    /// in a culture whose decimal separator is a comma.
    /// </summary>
    public sealed class Run
    {
        public readonly string Folder;
        public readonly string Out;
        public readonly string Err;
        public readonly int ExitCode;

        public Run(string args, params string[] nameAndText)
        {
            // A fresh, uniquely named folder keeps runs from seeing each other's outputs.
            Folder = Path.Combine(Path.GetTempPath(), "seldetra-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            // Entries come in name and text pairs, so an odd count would index past the end.
            for (int i = 0; i < nameAndText.Length; i += 2)
                System.IO.File.WriteAllText(Path.Combine(Folder, nameAndText[i]), nameAndText[i + 1]);

            var start = new ProcessStartInfo("dotnet")
            {
                WorkingDirectory = Folder,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            // LC_ALL picks a decimal-comma culture, so tests catch numbers written by the current
            // culture.
            start.Environment["LC_ALL"] = "de_DE.UTF-8";
            start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "seldetra.dll"));
            // Arguments are split on spaces, so a single argument cannot contain one.
            foreach (string a in args.Split(' ', StringSplitOptions.RemoveEmptyEntries))
                start.ArgumentList.Add(a);
            using (Process p = Process.Start(start))
            {
                // Standard error is read in the background while standard output is drained. This
                // stops a full pipe from blocking the child.
                var err = p.StandardError.ReadToEndAsync();
                Out = p.StandardOutput.ReadToEnd();
                Err = err.Result;
                p.WaitForExit();
                ExitCode = p.ExitCode;
            }
        }

        /// <summary>Compiles one file, app.seldetra, named on the command line.</summary>
        public static Run App(string source)
        {
            return new Run("app.seldetra", "app.seldetra", source);
        }

        public string File(string name)
        {
            return System.IO.File.ReadAllText(Path.Combine(Folder, name));
        }

        public bool Has(string name)
        {
            return System.IO.File.Exists(Path.Combine(Folder, name));
        }

        /// <summary>The library written for app, without its line breaks.</summary>
        public string Library
        {
            // Only line breaks are removed, and tabs stay, as the expected strings show.
            get { return File("app.library.php").Replace("\r", "").Replace("\n", ""); }
        }
    }
}
