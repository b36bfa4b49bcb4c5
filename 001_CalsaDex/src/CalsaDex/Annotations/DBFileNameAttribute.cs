/*
 * Holds one string that EnumUtils.DBFileNameValueOf reads from an enum field and returns instead
 * of the field's name.
 */
using System;

// ReSharper disable CheckNamespace
// ReSharper disable InheritdocConsiderUsage
#pragma warning disable 1591

namespace CalsaDex.Annotations
{
  internal class DBFileNameAttribute : Attribute
  {
    private string _value;

    public DBFileNameAttribute(string category)
    {
      _value = category;
    }

    public string Value { get { return _value; } }
  }
}
