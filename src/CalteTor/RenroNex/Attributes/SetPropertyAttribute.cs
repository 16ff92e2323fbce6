using System;

namespace CalteTor.RenroNex.Attributes
{
    /// <summary>
    /// Marks a serialized field whose edits go through the named property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class SetPropertyAttribute : Attribute
    {
        public SetPropertyAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}
