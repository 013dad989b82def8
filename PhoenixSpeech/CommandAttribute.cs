namespace Phoenix;

using System;

/// <summary>
/// Marks a method that a typed command calls by its name.
/// </summary>
[AttributeUsage(AttributeTargets.Method)]
public class CommandAttribute : Attribute
{
}
