// Opens a fresh project in the stand-in host, with the example's data files, for each test.
using System;
using System.IO;
using Example;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AlmeTra.Tests
{
    public abstract class HostTest
    {
        protected readonly ExampleHost Host;

        protected HostTest()
        {
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            Host = ExampleHost.Open();
            ExampleHost.WriteDataFiles();
        }
    }
}
