/*
 * Starts the built program under mono with a sketch path and flags, in a new temp folder with a
 * new home, then checks the files it writes there (.sok, .end, .dat, .jpg) and drives its windows
 * with wmctrl and xdotool. Keys and CloseHost act on a window only once wmctrl lists its title,
 * and each test closes the host window only after the program has reached the state that the test
 * waits for. xUnit builds a new instance for each test, so the constructor and Dispose give every
 * test its own empty folders.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Xunit;

namespace CamaApex2021.Tests
{
    /// <summary>
    /// Runs the built program as its caller does, under the X display and window manager that the
    /// test command starts. One class, so the tests never run side by side.
    /// </summary>
    public class LinkTests : IDisposable
    {
        /// <summary>
        /// Found as a substring of the wmctrl -l output to tell whether the host window is open, so
        /// it must match the title that SketchClient gives that window.
        /// </summary>
        const string HostTitle = "Sketch host (stand-in)";
        /// <summary>
        /// The test output folder, which holds both CamaApex2021.exe and example.ax3.
        /// </summary>
        static readonly string Here = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// A new GUID name per instance, so no test sees another test's files; the program runs
        /// with this folder as its working folder.
        /// </summary>
        readonly string _folder = Path.Combine(Path.GetTempPath(), "cama-" + Guid.NewGuid().ToString("N"));
        readonly string _home;

        public LinkTests()
        {
            Directory.CreateDirectory(_folder);
            // The home folder sits beside _folder rather than inside it, so
            // NoArgumentEndsAtOnceAndWritesNothing can require _folder to stay empty.
            _home = Directory.CreateDirectory(_folder + "-home").FullName;
        }

        public void Dispose()
        {
            // Deletes recursively, since the copied sketch and the program's output files are left
            // in these folders.
            Directory.Delete(_folder, true);
            Directory.Delete(_home, true);
        }

        Process Start(params string[] args)
        {
            // Every argument, the program path included, is wrapped in double quotes, so a temp
            // path with spaces stays one argument.
            ProcessStartInfo info = new ProcessStartInfo("mono", string.Join(" ", new[] { Path.Combine(Here, "CamaApex2021.exe") }.Concat(args).Select(a => "\"" + a + "\"")))
            {
                // Must be false for the HOME value set below to reach the started process.
                UseShellExecute = false,
                WorkingDirectory = _folder
            };
            // A home of its own, so that the file dialog never starts in a folder that an earlier
            // run remembered and has since deleted.
            info.EnvironmentVariables["HOME"] = _home;
            return Process.Start(info);
        }

        string Sketch(string name)
        {
            string path = Path.Combine(_folder, name);
            // Every sketch test starts from the same example.ax3; File.Copy would throw if the
            // name were taken, which the fresh folder rules out.
            File.Copy(Path.Combine(Here, "example.ax3"), path);
            return path;
        }

        string InFolder(string name)
        {
            return Path.Combine(_folder, name);
        }

        /// <summary>
        /// Calls done every 200 ms until it returns true; returns false once more than the given
        /// number of seconds has passed, so with the default of 60 a window that never opens fails
        /// its assertion after about a minute.
        /// </summary>
        static bool Poll(Func<bool> done, int seconds = 60)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                if (watch.Elapsed.TotalSeconds > seconds) return false;
                Thread.Sleep(200);
            }
            return true;
        }

        static string Run(string program, string args)
        {
            ProcessStartInfo info = new ProcessStartInfo(program, args) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process process = Process.Start(info))
            {
                // Reads all output before WaitForExit, so a child that fills the pipe is never
                // left waiting for a reader.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        /// <summary>Closes the host window as a user would, once it is open.</summary>
        static void CloseHost()
        {
            Assert.True(Poll(() => Run("wmctrl", "-l").Contains(HostTitle)), "the host window never opened");
            // wmctrl -c asks the window to close as its close button would, which in SketchClient
            // raises ApplicationClosing and ApplicationClosed, unlike Exit.
            Run("wmctrl", "-c \"" + HostTitle + "\"");
        }

        /// <summary>Brings the window up, once it is open, and types into it.</summary>
        static void Keys(string title, string xdotoolArgs)
        {
            Assert.True(Poll(() => Run("wmctrl", "-l").Contains(title)), title + " never opened");
            Run("wmctrl", "-a \"" + title + "\"");
            // Gives the window manager time to pass focus, since xdotool types into whichever
            // window is active.
            Thread.Sleep(500);
            Run("xdotool", xdotoolArgs);
        }

        static void AssertEnds(Process program)
        {
            // Allows a minute for the program to end by itself, then requires a zero exit code.
            Assert.True(program.WaitForExit(60000), "the program did not end");
            Assert.Equal(0, program.ExitCode);
        }

        [Fact]
        public void ExistingSketchWithFlagYExportsPageZeroAndEndsWithoutDat()
        {
            // This test never closes the host window, so the program has to end by itself, and the
            // last assertion checks that the host window is gone too.
            using (Process program = Start(Sketch("a.ax3"), "x", "Y"))
            {
                AssertEnds(program);
            }

            Assert.True(File.Exists(InFolder("a.sok")));
            Assert.True(File.Exists(InFolder("a.end")));
            Assert.False(File.Exists(InFolder("a.dat")));
            byte[] jpeg = File.ReadAllBytes(InFolder("a.jpg"));
            // 0xFF 0xD8 is the JPEG start-of-image marker, so a.jpg must hold JPEG data and not
            // merely carry that file name.
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, jpeg.Take(2));
            Assert.DoesNotContain(HostTitle, Run("wmctrl", "-l"));
        }

        [Fact]
        public void ExistingSketchWaitsForTheHostThenWritesEveryPagesAreas()
        {
            using (Process program = Start(Sketch("b.ax3"), "x"))
            {
                // The host window is closed only after b.sok exists, so the program is already
                // waiting on it.
                Assert.True(Poll(() => File.Exists(InFolder("b.sok"))));
                CloseHost();
                AssertEnds(program);
            }

            // One record per area across all pages, each ended by a bare \r rather than \r\n; the
            // expected values come from the contents of example.ax3.
            Assert.Equal("120|GLA |Living|900||||||||GLA \r80|GAR |Garage|400||||||||GAR \r104|UPPER|Upstairs|650||||||||UPPER\r",
                         File.ReadAllText(InFolder("b.dat")));
            Assert.True(File.Exists(InFolder("b.jpg")));
            Assert.True(File.Exists(InFolder("b.end")));
        }

        [Fact]
        public void MissingSketchStartsAnEmptyOneAndWritesAnEmptyDat()
        {
            using (Process program = Start(InFolder("new.ax3"), "x", "N"))
            {
                Assert.True(Poll(() => File.Exists(InFolder("new.sok"))));
                // new.end must not exist while the host window is still open; it is checked again
                // after the program ends.
                Assert.False(File.Exists(InFolder("new.end")));
                CloseHost();
                AssertEnds(program);
            }

            // With no areas to write, new.dat still exists but is empty.
            Assert.Equal("", File.ReadAllText(InFolder("new.dat")));
            Assert.True(File.Exists(InFolder("new.jpg")));
            Assert.True(File.Exists(InFolder("new.end")));
        }

        [Fact]
        public void NoArgumentEndsAtOnceAndWritesNothing()
        {
            using (Process program = Start())
            {
                AssertEnds(program);
            }

            // With no arguments the program writes no files at all into its working folder.
            Assert.Empty(Directory.GetFileSystemEntries(_folder));
        }

        [Fact]
        public void OpenedBase64SketchIsSavedToItsFileInThePlainFormat()
        {
            string example = File.ReadAllText(Path.Combine(Here, "example.ax3"));
            string saved = InFolder("c.txt");
            // Holds the example as Base64, with no '|' in it, so opening it goes through
            // Sketch.Read's Base64 branch.
            File.WriteAllText(saved, Convert.ToBase64String(Encoding.UTF8.GetBytes(example)));

            using (Process program = Start(Sketch("c.ax3"), "x"))
            {
                // Ctrl+O opens a dialog titled Open Sketch, and the path typed into it is
                // confirmed with Return.
                Keys("Cama Apex Link Controller", "key ctrl+o");
                Keys("Open Sketch", "type " + saved);
                Run("xdotool", "key Return");
                Keys("Cama Apex Link Controller", "key ctrl+s");
                // Polls the file's start, since saving rewrites it in the plain format, which
                // opens with the subject record.
                Assert.True(Poll(() => File.ReadAllText(saved).StartsWith("subject|")), "the sketch was not saved");
                CloseHost();
                AssertEnds(program);
            }

            // The saved text must equal example.ax3 without its first line, which Format does not
            // write back.
            Assert.Equal(example.Substring(example.IndexOf('\n') + 1), File.ReadAllText(saved));
        }
    }
}
