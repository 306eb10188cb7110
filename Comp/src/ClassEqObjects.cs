/*
 * Describes how two objects differ by reflecting over the public properties of the first object's
 * type and comparing only values of simple scalar types. GetDifferences puts a caller-supplied
 * name in front of that summary.
 */
using System;
using System.Reflection;

namespace Comp
{
    public static class ClassEqObjects
    {
        public static string Compare(object OldObject, object NewObject)
        {
            // Properties come from OldObject's type, so NewObject must expose the same properties
            // or GetValue throws.
            PropertyInfo[] props = OldObject.GetType().GetProperties();
            string result = "";

            foreach (PropertyInfo prop in props)
            {
                var propType = prop.PropertyType;
                var oldValue = prop.GetValue(OldObject);
                var newValue = prop.GetValue(NewObject);
                // Only Boolean, DateTime, Decimal, Int32, Single and String are compared; the
                // FullName check also admits nullable DateTime. Other nullable types, enums and
                // reference-type properties are skipped.
                if (propType.Name == "Boolean" || propType.Name == "DateTime" || propType.Name == "Decimal" || propType.Name == "Int32" || propType.Name == "Single" || propType.Name=="String" || propType.FullName.Contains("DateTime"))
                {
                    // Two nulls count as unchanged. Each change is appended as old->new, with null
                    // shown as empty and changes joined by commas, e.g. 5->7,abc->abd.
                    if (oldValue != null ? !oldValue.Equals(newValue) : newValue != null)
                    {
                        if (result != "") result += ",";
                        result += oldValue != null ? oldValue.ToString() : "";
                        result += "->";
                        result += newValue != null ? newValue.ToString() : "";
                    }
                }
            }

            return result;
        }

        public static string GetDifferences(object OldObject, object NewObject, string ObjectName)
        {
            string result = ObjectName;
            string eqresult = Compare(OldObject, NewObject);
            // With no changes the result is just ObjectName; otherwise it reads like Order (5->7).
            if (eqresult != "") result += " (" + eqresult + ")";
            return result;
        }

    }//public static class ClassEqObjects
}//namespace Comp
