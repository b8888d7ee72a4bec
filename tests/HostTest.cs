using System;
using System.IO;
using UnityEngine;
using Xunit;

// The tests share static state and the console.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test from a fresh player in UI2, as example/ builds it, with the console captured.
/// </summary>
public abstract class HostTest
{
    protected readonly Host host = new Host();
    readonly StringWriter output = new StringWriter();

    protected HostTest()
    {
        Console.SetOut(output);
        PlayerPrefs.DeleteAll();
        host.Start();
    }

    protected PlayerR Player => PlayerRManager.player;

    protected void Run(params string[] lines)
    {
        foreach (string line in lines)
        {
            host.Run(line);
        }
    }

    /// <summary>
    /// The lines printed since the test began.
    /// </summary>
    protected string[] Printed()
    {
        return output.ToString().Split(Environment.NewLine);
    }
}
