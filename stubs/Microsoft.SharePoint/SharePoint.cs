// Stand-in for SharePoint's server object model: an in-memory site holding lists and their
// fields, with only the members that CommandPattern calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.SharePoint
{
    public enum SPListTemplateType
    {
        GenericList = 100,
        DocumentLibrary = 101
    }

    public enum SPFieldType
    {
        Text,
        DateTime
    }

    public enum SPDateTimeFieldFormatType
    {
        DateOnly,
        DateTime
    }

    public class SPWeb
    {
        public SPListCollection Lists { get; } = new SPListCollection();

        /// <summary>Changes are held in memory as made: nothing is left to save.</summary>
        public void Update()
        {
        }
    }

    public class SPListCollection
    {
        private readonly List<SPList> _lists = new List<SPList>();

        public SPList TryGetList(string title)
        {
            return _lists.FirstOrDefault(l => l.Title == title);
        }

        public Guid Add(string title, string description, SPListTemplateType templateType)
        {
            if (TryGetList(title) != null)
            {
                throw new ArgumentException("List exists: " + title);
            }
            _lists.Add(new SPList { Title = title, Description = description, BaseTemplate = templateType });
            // The Guid returned is new on each call and stored nowhere, unlike SharePoint, where
            // Add returns the new list's ID.
            return Guid.NewGuid();
        }
    }

    public class SPList
    {
        public string Title { get; set; }

        public string Description { get; set; }

        public SPListTemplateType BaseTemplate { get; internal set; }

        public SPFieldCollection Fields { get; } = new SPFieldCollection();
    }

    public class SPFieldCollection
    {
        private readonly List<SPField> _fields = new List<SPField>();

        public SPField this[string name]
        {
            get
            {
                return Find(name) ?? throw new ArgumentException("No field: " + name);
            }
        }

        public bool ContainsField(string name)
        {
            return Find(name) != null;
        }

        public SPField CreateNewField(string typeName, string displayName)
        {
            // Only "Text" and "DateTime" are known here and any other type name throws, unlike
            // SharePoint, which accepts many more field types.
            SPField field = typeName switch
            {
                "Text" => new SPFieldText(),
                "DateTime" => new SPFieldDateTime(),
                _ => throw new ArgumentException("Unknown type: " + typeName)
            };
            // The internal name is the display name unchanged, whereas SharePoint encodes
            // characters such as spaces in the internal name it gives a field.
            field.InternalName = displayName;
            field.Title = displayName;
            return field;
        }

        public string Add(SPField field)
        {
            if (_fields.Any(f => f.InternalName == field.InternalName))
            {
                throw new ArgumentException("Field exists: " + field.InternalName);
            }
            _fields.Add(field);
            return field.InternalName;
        }

        private SPField Find(string name)
        {
            return _fields.FirstOrDefault(f => f.InternalName == name || f.Title == name);
        }
    }

    public class SPField
    {
        public string InternalName { get; internal set; }

        public string Title { get; set; }

        public bool Required { get; set; }

        /// <summary>The stored field is this object: its settings already apply.</summary>
        public void Update()
        {
        }
    }

    public class SPFieldText : SPField
    {
    }

    public class SPFieldDateTime : SPField
    {
        public SPDateTimeFieldFormatType DisplayFormat { get; set; }
    }
}
