/*
 * Tests two print dialog showers that take the same queue, data set, job name, title and folder:
 * the adapter variant and the input-only variant. The constructor builds a one-part native data
 * set from a minimal STL file, and Dispose destroys it, so each test gets its own data set. The
 * checks cover the input file written to the folder, its format header, output files registered on
 * the data set, and removal of the input when the shower is disposed.
 */
using System;
using System.IO;
using MagicsCore;
using Xunit;
using AdaptersShower = Magics.BuildProcessors.Adapters.PrintDialogShower;
using InputOnlyShower = Magics.BuildProcessors.PrintDialogShower;

namespace Magics.Tests
{
    public unsafe class PrintDialogTests : IDisposable
    {
        /// <summary>
        /// Format id that the tests expect in the input header and in the trace line. It is
        /// compared only as text.
        /// </summary>
        private const string Stl = "f0000000-0000-4000-8000-000000000001";

        private readonly string m_folder = TestQueues.NewFolder();
        /// <summary>
        /// Unmanaged pointer owned by this test instance, valid from the constructor until Dispose.
        /// </summary>
        private readonly DataSet* mp_data_set;

        public PrintDialogTests()
        {
            var part = Path.Combine(TestQueues.NewFolder(), "bracket.stl");
            // An ASCII STL solid with no facets gives the data set one readable part.
            File.WriteAllText(part, "solid bracket\nendsolid bracket\n");
            mp_data_set = DataSet.Create(new[] { part });
        }

        public void Dispose()
        {
            DataSet.Destroy(mp_data_set);
        }

        [Fact]
        public void Adapters_ProvidesTheInputAndTakesTheOutput_DisposeDeletesTheInput()
        {
            using (var trace = new TraceCapture())
            {
                var shower = new AdaptersShower(TestQueues.Native, mp_data_set, "Job", "Title", m_folder);
                shower.Show();

                var input = Assert.Single(Directory.GetFiles(m_folder, "*.input"));
                Assert.StartsWith("# job input, format " + Stl, File.ReadAllText(input));
                Assert.Contains("Input provided in format " + Stl + ": " + input, trace.Text);
                // Only the adapter variant registers a build output, named after the job and
                // placed in the same folder.
                Assert.Equal(new[] { Path.Combine(m_folder, "Job.build") }, mp_data_set->OutputFiles);

                shower.Dispose();
                // The input file outlives Show and is removed by Dispose.
                Assert.False(File.Exists(input));
            }
        }

        [Fact]
        public void InputOnly_ProvidesTheInput_DisposeDeletesIt()
        {
            var shower = new InputOnlyShower(TestQueues.Native, mp_data_set, "Job", "Title", m_folder);
            shower.Show();

            var input = Assert.Single(Directory.GetFiles(m_folder, "*.input"));
            Assert.StartsWith("# job input, format " + Stl, File.ReadAllText(input));
            // The input-only variant writes the input but registers no output files.
            Assert.Empty(mp_data_set->OutputFiles);
            shower.Dispose();
            Assert.False(File.Exists(input));
        }

        [Fact]
        public void AFormatMagicsDoesNotProduce_IsLeftUnhandled()
        {
            new AdaptersShower(TestQueues.Emulated, mp_data_set, "Job", "Title", m_folder).Show();
            new InputOnlyShower(TestQueues.Emulated, mp_data_set, "Job", "Title", m_folder).Show();

            // With the Emulated queue, neither shower writes anything to the folder.
            Assert.Empty(Directory.GetFiles(m_folder));
        }

        [Fact]
        public void Adapters_LeavesOutputInAnotherFormatUnhandled()
        {
            var shower = new AdaptersShower(TestQueues.OtherOutput, mp_data_set, "Job", "Title", m_folder);
            shower.Show();

            // The input is still written, but output in the other format is not added to the data
            // set.
            Assert.Single(Directory.GetFiles(m_folder, "*.input"));
            Assert.Empty(mp_data_set->OutputFiles);
            shower.Dispose();
        }
    }
}
