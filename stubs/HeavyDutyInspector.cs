// Stand-in for the HeavyDutyInspector editor plug-in: the inspector comment attribute only.
using System;

namespace HeavyDutyInspector
{
    public enum CommentType
    {
        None,
        Info,
        Warning,
        Error
    }

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = true)]
    public class CommentAttribute : Attribute
    {
        public CommentAttribute(string comment, CommentType messageType = CommentType.None, int order = 0)
        {
        }

        public int space { get; set; }
    }
}
