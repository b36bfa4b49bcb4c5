/*
 * Holds one string that EnumUtils.DBTypeDataTypeValueOf reads from an enum field and returns
 * instead of the field's name.
 */
using System;

// ReSharper disable CheckNamespace
// ReSharper disable InheritdocConsiderUsage
#pragma warning disable 1591

namespace CalsaDex.Annotations
{
  internal class DBTypeDataTypeAttribute : Attribute
  {
    private string _value;

    public DBTypeDataTypeAttribute(string reason)
    {
      _value = reason;
    }

    public string Value { get { return _value; } }
  }
}
