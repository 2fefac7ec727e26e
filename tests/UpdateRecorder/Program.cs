using System;
using System.IO;

/// <summary>
/// Writes its own path and arguments to the file that UPDATE_RECORD names.
/// </summary>
static class Program
{
    static void Main(string[] args)
    {
        File.WriteAllText(Environment.GetEnvironmentVariable("UPDATE_RECORD"),
            typeof(Program).Assembly.Location + "\n" + string.Join("\n", args));
    }
}
