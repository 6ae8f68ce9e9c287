using System;

namespace Reply.Forms.Attributes
{
    /// <summary>
    /// Names an input panel property for validation by a key in the resources of ResourceType.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class FieldNameAttribute : Attribute
    {
        public FieldNameAttribute(Type resourceType, string key)
        {
            ResourceType = resourceType;
            Key = key;
        }

        public Type ResourceType { get; private set; }

        public string Key { get; private set; }
    }
}
