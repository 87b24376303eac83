using System;
using System.IO;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

// The engine loop and the game's singletons are static, as in one Unity player: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class TestSetup
{
    /// <summary>Before any test runs: the host's folders on a temp folder, so the game's log file lands there.</summary>
    [ModuleInitializer]
    internal static void Folders()
    {
        string folder = Path.Combine(Path.GetTempPath(), "gametests-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        EngineLoop.SetPaths(folder, folder, folder);
    }
}
