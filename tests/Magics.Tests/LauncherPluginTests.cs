/*
 * Tests the launcher import plug-in by creating its processor through the plug-in system's
 * factory, running it to completion, and then reading which command line the launched program
 * logged. Files nests indexed paths under InputPaths, and NewFile makes unique temp paths that
 * always contain a space. StartedWith polls the log beside the plug-in until a process started
 * with a given file has logged its full argument list. Further tests cover which processor ids the
 * factory serves, and how TryGetProperty treats missing, empty, non-string and nested values.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Magics.Launcher.Plugin;
using Nordeno.PluginSystem;
using Nordeno.PluginSystem.Plugin;
using Xunit;

namespace Magics.Tests
{
    public class LauncherPluginTests
    {
        /// <summary>
        /// CodeBase is a URI, so it is turned into a local path before the directory of the
        /// assembly holding ImportOperation is taken.
        /// </summary>
        private static readonly string PluginFolder = Path.GetDirectoryName(new Uri(typeof(ImportOperation).Assembly.CodeBase).LocalPath);
        /// <summary>
        /// The PID tests pass this path as the module name, so the started program is the one whose
        /// log StartedWith reads.
        /// </summary>
        private static readonly string MagicsExe = Path.Combine(PluginFolder, "Magics.exe");

        private static void Import(PropertyCollection properties)
        {
            // BeginProcess is called with no callback or state and is followed at once by
            // EndProcess, so Import waits for the operation to finish.
            IProcessor processor = new ProcessorFactory().CreateProcessor(new ProcessorContext(ImportOperation.ProcessorId));
            processor.EndProcess(processor.BeginProcess(new ProcessContext(properties), null, null));
        }

        private static PropertyCollection Files(params string[] files)
        {
            var list = new PropertyCollection();
            // Each path is stored under its index as a string key. For example, two files give the
            // keys "0" and "1", and the whole collection is then nested under InputPaths.
            for (var i = 0; i < files.Length; i++)
                list[i.ToString()] = files[i];
            return new PropertyCollection { { ImportOperation.Properties.InputPaths, list } };
        }

        private static string NewFile(string name)
        {
            // The GUID prefix keeps names unique across runs, and the space after it means every
            // returned path contains a space.
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid() + " " + name);
        }

        /// <summary>
        /// The command line of the Magics stand-in that was started with the given file, read from
        /// its log beside the plug-in.
        /// </summary>
        private static List<string> StartedWith(string file)
        {
            var log = Path.Combine(PluginFolder, "Magics.log");
            // Polls every 100 ms for up to 30 seconds. A missing log, or records without -lp,
            // simply wait for the next pass because continue still runs the sleep.
            for (var deadline = DateTime.UtcNow.AddSeconds(30); DateTime.UtcNow < deadline; Thread.Sleep(100))
            {
                if (!File.Exists(log))
                    continue;
                string[][] records;
                // FileShare.ReadWrite lets the log be read while the started program may still
                // have it open for writing.
                using (var reader = new StreamReader(new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                    records = reader.ReadToEnd().Split('\n').Select(l => l.Split('\t')).Where(r => r.Length == 3).ToArray();
                // Takes the first process that logged file as an argument. If none did, pid is
                // null and the args list below is empty.
                var pid = records.Where(r => r[1] == "arg" && r[2] == file).Select(r => r[0]).FirstOrDefault();
                var args = records.Where(r => r[0] == pid && r[1] == "arg").Select(r => r[2]).ToList();
                // Waiting for -lp, which the tests expect after the files, avoids returning an
                // argument list that is still being written.
                if (args.Contains("-lp"))
                    return args;
            }
            throw new TimeoutException("Magics was not started with " + file);
        }

        [Fact]
        public void NoPid_StartsMagicsBesideThePluginWithEachFileWholeAndLp()
        {
            // The extra space in "b c.stl" checks that a name with spaces reaches the program as
            // one argument.
            string spaced = NewFile("b c.stl"), plain = NewFile("d.stl");

            Import(Files(spaced, plain));

            // Both files go to the same process in input order, with -lp after them.
            Assert.Equal(new[] { spaced, plain, "-lp" }, StartedWith(spaced));
        }

        [Fact]
        public void PidOfNoRunningProcess_StartsTheModuleWithTheFile()
        {
            var file = NewFile("e.stl");
            var properties = new PropertyCollection
            {
                { ImportOperation.Properties.InputPath, file },
                { ImportOperation.Properties.ProcessID, Int32.MaxValue.ToString() },
                { ImportOperation.Properties.ProcessModuleName, MagicsExe }
            };

            Import(properties);

            Assert.Equal(new[] { file, "-lp" }, StartedWith(file));
        }

        [Fact]
        public void PidWhoseMainModuleIsNotTheModule_StartsTheModuleWithTheFiles()
        {
            var file = NewFile("f.stl");
            var properties = Files(file);
            // The test runner's process exists but its main module is not Magics.exe, so the
            // module is still started.
            properties[ImportOperation.Properties.ProcessID] = Process.GetCurrentProcess().Id.ToString();
            properties[ImportOperation.Properties.ProcessModuleName] = MagicsExe;

            Import(properties);

            Assert.Equal(new[] { file, "-lp" }, StartedWith(file));
        }

        [Fact]
        public void Factory_ServesOnlyTheImportIds()
        {
            var factory = new ProcessorFactory();

            // MelderenProcessorId is served as well as the ProcessorId used by Import. A random id
            // and a null context fail with different exceptions.
            Assert.IsType<ImportOperation>(factory.CreateProcessor(new ProcessorContext(ImportOperation.MelderenProcessorId)));
            Assert.Throws<ProcessorNotFoundException>(() => factory.CreateProcessor(new ProcessorContext(Guid.NewGuid())));
            Assert.Throws<ArgumentNullException>(() => factory.CreateProcessor(null));
        }

        [Fact]
        public void TryGetProperty_FindsOnlyNonEmptyStringsAndNestedFiles()
        {
            var context = new ProcessContext(new PropertyCollection
            {
                { "Empty", "" },
                { "Number", 5 },
                { "Name", "part.stl" },
                { ImportOperation.Properties.InputPaths, Files("a.stl", "b.stl")[ImportOperation.Properties.InputPaths] }
            });
            // result starts as "kept" so the asserts can show that failed lookups leave the ref
            // argument unchanged.
            var result = "kept";
            IEnumerable<string> files = Enumerable.Empty<string>();

            Assert.False(ImportOperation.TryGetProperty("Missing", context, ref result));
            Assert.False(ImportOperation.TryGetProperty("Empty", context, ref result));
            // A non-string value counts as not found and is not converted.
            Assert.False(ImportOperation.TryGetProperty("Number", context, ref result));
            Assert.Equal("kept", result);
            Assert.True(ImportOperation.TryGetProperty("Name", context, ref result));
            Assert.Equal("part.stl", result);

            // The enumerable overload rejects a plain string value and, like the string overload,
            // leaves files untouched on failure.
            Assert.False(ImportOperation.TryGetProperty("Name", context, ref files));
            Assert.Empty(files);
            Assert.True(ImportOperation.TryGetProperty(ImportOperation.Properties.InputPaths, context, ref files));
            Assert.Equal(new[] { "a.stl", "b.stl" }, files);
        }
    }
}
