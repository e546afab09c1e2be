/*
 * Runs each demo as its own bash process through run.sh and checks what it prints, either exactly
 * or by substring, suffix or regular expression. Run returns the demo's standard output followed
 * by its standard error, so each test asserts on one combined string. The assembly attribute turns
 * off test parallelization, so the tests in this assembly start their demo processes one at a
 * time.
 */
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
            // Walks up parent directories until one holds run.sh, which must exist in some
            // ancestor of the test output folder; otherwise GetDirectoryName eventually returns
            // null and Path.Combine throws.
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
                // Stderr is read asynchronously while stdout is drained synchronously, so neither
                // redirected pipe can fill up and stall the child while the other is being read.
                var error = process.StandardError.ReadToEndAsync();
                var output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                // Error text is appended after all of stdout rather than interleaved, which is why
                // the tests that expect exception messages use Contains.
                return output + error.Result;
            }
        }

        [Fact]
        public void AggregatesRunInTheDatabaseOrThroughLazyLoading()
        {
            const string expected = "CustomerID:ALFKI TotalOrders:3 AmountSpent 2109.5000\n" +
                "CustomerID:ALFKI TotalOrders:3 AmountSpent 2109.5000\n";
            Assert.Equal(expected, Run("QueryBehavior"));
            // An empty demo name runs "bash run.sh " with no argument, and that run must print
            // exactly the same two lines as QueryBehavior.
            Assert.Equal(expected, Run(""));
        }

        [Fact]
        public void EntityComparisonBecomesKeyComparison()
        {
            var output = Run("ObjectComparisonInWhereClause");
            Assert.Contains("Translation with primary key\nSELECT [t0].[ProductID], [t0].[ProductName], [t0].[SupplierID], [t0].[CategoryID]\n" +
                "FROM [dbo].[Products] AS [t0]\nWHERE [t0].[CategoryID] = @p0\n-- @p0: Input Int (Size = -1; Prec = 0; Scale = 0) [1]\n", output);
        }

        [Fact]
        public void JoinOnEntityReferencesCountsPerCustomer()
        {
            var output = Run("JoiningUseObjectReferences");
            Assert.Contains("WHERE [t0].[CustomerID] = [t1].[CustomerID]", output);
            // Only the tail is pinned: FISSA must still be listed with zero orders after ALFKI
            // with 3 and ANATR with 2.
            Assert.EndsWith("ID:ALFKI TotalOrders:3\nID:ANATR TotalOrders:2\nID:FISSA TotalOrders:0\n", output);
        }

        [Fact]
        public void SumOverEmptyCollectionIsZeroInMemoryAndNullInSql()
        {
            // The two sections differ only in Janet's line: the in-memory sum prints 0, while the
            // SQL sum comes back empty and prints nothing after the colon.
            Assert.Equal("Aggregates applied using linq to objects\n" +
                "Name:Nancy Sales:1774.5000\nName:Andrew Sales:399.0000\nName:Janet Sales:0\n" +
                "\r\nAggregates applied using linq to sql\n" +
                "Name:Nancy Sales:1774.5000\nName:Andrew Sales:399.0000\nName:Janet Sales:\n", Run("ApplyingAggregatesToEmptyCollection"));
        }

        [Fact]
        public void DelayLoadedColumnJoinsTheSelectOnlyWithLoadWith()
        {
            // The lazy demo's SELECT must end at CategoryName; the eager one must also select
            // Picture.
            Assert.Contains("SELECT [t0].[CategoryID], [t0].[CategoryName]\nFROM", Run("DelayLoadingProperties"));
            Assert.Contains("SELECT [t0].[CategoryID], [t0].[CategoryName], [t0].[Picture]\nFROM", Run("EagerLoadingLazyLoadedProperties"));
        }

        [Fact]
        public void EagerLoadingFromTableValuedFunction()
        {
            Assert.Equal("Same Category repeated twice\nBeverages\nSeafood\n", Run("EagerLoadingWithTableValuedFunction"));
            Assert.Equal("Beverages\nSeafood\n", Run("EagerLoadingWithFunctionJoinedBackToTable"));
        }

        [Fact]
        public void SingleAndFirstReturnTheCachedIdentity()
        {
            Assert.Equal("All objects match? True\n", Run("QueryingUsingSingleAndFirst"));
        }

        [Fact]
        public void LazyLoadedChildrenAreOrderedByShipCity()
        {
            const string cities = "Berlin\nFrankfurt\nMunich\n";
            Assert.Equal(cities, Run("OrderingLazyLoadedChildColsInMemory"));
            Assert.Equal(cities, Run("OrderingLazyLoadedChildColsInDatabase"));
            Assert.Equal(cities, Run("OrderingLazyLoadedChildCollectionsUsingEF"));
        }

        [Fact]
        public void FilterOnProjectedMemberTranslatesOnlyWithObjectInitializer()
        {
            Assert.Contains("The member 'Practice.ProductSummary.CategoryId' has no supported translation to SQL.", Run("NonDefaultConstructor"));
            Assert.Equal("Chai\nChang\nOutback Lager\n", Run("AsEnumerableHint"));
            Assert.Contains("WHERE [t1].[CategoryID] = @p0\n-- @p0: Input Int (Size = -1; Prec = 0; Scale = 0) [1]\n", Run("DefaultConstructor"));
        }

        [Fact]
        public void SelfReferencingCategoryTree()
        {
            const string tree = "Electronics\n\tSubCats\n\tComputers\n\t\tSubCats\n\t\tLaptops\n\t\tDesktops\n\tPhones\n\t\tSubCats\n\t\tSmartphones\n" +
                "Books\n\tSubCats\n\tFiction\n\t\tSubCats\n\t\tMystery\n\tScience\n\t\tSubCats\n";
            // The LoadWith demo must report the cycle error, while the two manual and EF loaders
            // must print the same tab-indented tree.
            Assert.Contains("Cycles not allowed in LoadOptions LoadWith type graph.", Run("EagerLoadingOnSelfRefrencingTable"));
            Assert.Equal(tree, Run("ManuallyLoadingRecursiveQueries"));
            Assert.Equal(tree, Run("EagerloadingselfrefinEF"));
        }

        [Fact]
        public void WhereBeforeOrAfterJoinIsTimed()
        {
            var output = Run("ApplyingWhereBeforeJoinClause");
            // The pattern requires the "after join" timing line to come before the "before join"
            // line, each followed by a number, with an optional carriage return between them.
            Assert.Matches(@"Where applied after join \d[\d.]*\r?\nWhere applied before join \d[\d.]*", output);
        }

        [Fact]
        public void JoinOrderIsTimed()
        {
            // The anchors require the whole output to be exactly one timing line.
            Assert.Matches(@"^Time taken to execute the query \d[\d.]*\r?\n$", Run("FastJoin"));
            Assert.Matches(@"^Time taken to execute the query \d[\d.]*\r?\n$", Run("SlowJoin"));
        }

        [Fact]
        public void LoopVariableIsCapturedByDeferredQueries()
        {
            // The loop version prints only the Paris customer, while the side-effect-free version
            // prints both London and Paris.
            Assert.Equal("CustID:3 City:Paris \n", Run("ComposingLinqQueryInsideaLoop"));
            Assert.Equal("CustID:1 City:London \nCustID:3 City:Paris \n", Run("LinqQueryWithNoSideEffects"));
        }
    }
}
