/*
 * Prints the debug flag, whether each assembly loaded from a path argument is debuggable, then the
 * flag after inverting it.
 */
using System;
using System.Reflection;
using Sytazo.ComponentModel;

Console.WriteLine($"IsDebug: {DebuggingProperties.IsDebug}");
foreach (var path in args)
{
    Console.WriteLine($"{path}: {DebuggingProperties.IsDebuggableAssembly(Assembly.LoadFrom(path))}");
}

DebuggingProperties.SetIsDebug(!DebuggingProperties.IsDebug);
Console.WriteLine($"IsDebug after SetIsDebug: {DebuggingProperties.IsDebug}");
