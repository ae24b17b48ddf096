using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scripts keep their state in statics and PlayerPrefs: tests run one at a time, each from a fresh run's state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class HostTest
{
    protected readonly StringWriter output = new StringWriter();

    protected HostTest()
    {
        PlayerPrefs.saved.Clear();
        Global.isPlaying = true;
        Application.quitting = false;
        Console.SetOut(output);
    }
}
