using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCollectionOrderer("daldaDex.Tests.ByName", "daldaDex.Tests")]
[assembly: TestCaseOrderer("daldaDex.Tests.ByName", "daldaDex.Tests")]

namespace daldaDex.Tests
{
    /// <summary>
    /// Runs the classes and their tests in name order: they share one main window and one data folder,
    /// so every run takes the same path through the program.
    /// </summary>
    public class ByName : ITestCollectionOrderer, ITestCaseOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> collections)
        {
            return collections.OrderBy(c => c.DisplayName, StringComparer.Ordinal);
        }

        public IEnumerable<T> OrderTestCases<T>(IEnumerable<T> cases) where T : ITestCase
        {
            return cases.OrderBy(c => c.TestMethod.Method.Name, StringComparer.Ordinal);
        }
    }
}
