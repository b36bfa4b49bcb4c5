/*
 * Holds one string that EnumUtils.DBGeneralValueOf reads from an enum field and returns instead of
 * the field's name.
 */
using System;

// ReSharper disable CheckNamespace
// ReSharper disable InheritdocConsiderUsage
#pragma warning disable 1591

namespace CalsaDex.Annotations
{
  internal class DBGeneralAttribute : Attribute
  {
    private string _value;

    public DBGeneralAttribute(string description)
    {
      _value = description;
    }

    public string Value { get { return _value; } }
  }
}
