/*
 * Turns enum values into display text taken from each member's DescriptionAttribute and uses the
 * member name when the attribute is missing or empty. All other conversions are passed to
 * EnumConverter.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
namespace SLDLD_calculation
{
  public class EnumBeschreibungTypKonverter : EnumConverter
  {
    public EnumBeschreibungTypKonverter(Type type) : base(type)
    {
    }
    public override object ConvertTo(ITypeDescriptorContext kontext, CultureInfo kultur, object value, Type zielTyp)
    {
      if (zielTyp == typeof(string))
      {
        // No field is found for null, or for a value that is not a single named member, such as a
        // combined flags value; such values become an empty string.
        FieldInfo info = value?.GetType().GetField(value.ToString());
        if (info != null)
        {
          DescriptionAttribute[] attributes = (DescriptionAttribute[])info.GetCustomAttributes(
                                                                                typeof(DescriptionAttribute),
                                                                                 false);
          // Only the first DescriptionAttribute is read, and the false argument means inherited
          // attributes are not searched.
          return attributes.Length == 0 || string.IsNullOrEmpty(attributes[0].Description) ?  value.ToString() : attributes[0].Description;

        }
        return string.Empty;
      }
      return base.ConvertTo(kontext, kultur, value, zielTyp);
    }
  }
}
