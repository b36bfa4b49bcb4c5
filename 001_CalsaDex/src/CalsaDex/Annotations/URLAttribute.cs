/*
 * Holds one string that EnumUtils.URLValueOf returns for a tagged enum field in place of its name.
 */
using System;

// ReSharper disable CheckNamespace
// ReSharper disable InheritdocConsiderUsage
#pragma warning disable 1591

namespace CalsaDex.Annotations
{
  internal class URLAttribute : Attribute
  {
    private string _value;

    public URLAttribute(string format)
    {
      _value = format;
    }

    public string Value { get { return _value; } }
  }
}
