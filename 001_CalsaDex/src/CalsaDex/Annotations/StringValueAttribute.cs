/*
 * Holds one string exposed as Value, the property EnumUtils.TValueOf reads by reflection when this
 * type is passed as T.
 */
using System;

// ReSharper disable CheckNamespace
// ReSharper disable InheritdocConsiderUsage
#pragma warning disable 1591

namespace CalsaDex.Annotations
{
  internal class StringValueAttribute : Attribute
  {
    private string _value;

    public StringValueAttribute(string reason)
    {
      _value = reason;
    }

    public string Value
    {
      get { return _value; }
    }
  }
}
