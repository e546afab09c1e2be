using System;
using System.Diagnostics;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DeepDiveIntoLinqFeatures.Tests
{
    public class DemoTests
    {
        // Runs a demo the way the README starts it: bash run.sh <DemoName>.
        static string Run(string demo)
        {
            var root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "run.sh")))
            {
                root = Path.GetDirectoryName(root);
            }
            var start = new ProcessStartInfo("bash", "run.sh " + demo)
            {
                WorkingDirectory = root,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            using (var process = Process.Start(start))
            {
                var error = process.StandardError.ReadToEndAsync();
                var output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output + error.Result;
            }
        }

        [Fact]
        public void WhereBeforeOrAfterJoinIsTimed()
        {
            var output = Run("ApplyingWhereBeforeJoinClause");
            Assert.Matches(@"Where applied after join \d[\d.]*\r?\nWhere applied before join \d[\d.]*", output);
        }

        [Fact]
        public void JoinOrderIsTimed()
        {
            Assert.Matches(@"^Time taken to execute the query \d[\d.]*\r?\n$", Run("FastJoin"));
            Assert.Matches(@"^Time taken to execute the query \d[\d.]*\r?\n$", Run("SlowJoin"));
        }

        [Fact]
        public void LoopVariableIsCapturedByDeferredQueries()
        {
            Assert.Equal("CustID:3 City:Paris \n", Run("ComposingLinqQueryInsideaLoop"));
            Assert.Equal("CustID:1 City:London \nCustID:3 City:Paris \n", Run("LinqQueryWithNoSideEffects"));
        }
    }
}
