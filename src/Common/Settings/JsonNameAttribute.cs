using System;

namespace Common.Settings
{
    /// <summary>
    /// Marks the table column (position in a row's array) that fills the property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    public class JsonNameAttribute : Attribute
    {
        public JsonNameAttribute(int index)
        {
            Index = index;
        }

        public int Index { get; private set; }
    }
}
