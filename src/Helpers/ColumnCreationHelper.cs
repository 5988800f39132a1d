/*
 * Adds a text or date-only column to a SharePoint list unless a field with the given internal name
 * is already present, then sets its display title and required flag.
 */
using System;
using Microsoft.SharePoint;

namespace CommandPattern.Helpers
{
    internal class ColumnCreationHelper
    {
        public static bool FieldExists(SPList list, string fieldName)
        {
            return list.Fields.ContainsField(fieldName);
        }

        public static void CreateTextField(SPList list, string fieldInternalName, string fieldDisplayName, bool isRequired)
        {
            // If the field already exists, nothing happens, so its title and required flag keep
            // their current values.
            if (!FieldExists(list, fieldInternalName))
            {
                SPFieldText field = (SPFieldText)list.Fields.CreateNewField(SPFieldType.Text.ToString(), fieldInternalName);
                list.Fields.Add(field);

                // The field is read back from the list after Add, so the title, required and
                // format changes below are saved to the stored column by Update.
                field = (SPFieldText)list.Fields[fieldInternalName];
                field.Title = fieldDisplayName;
                field.Required = isRequired;
                field.Update();
            }
        }

        public static void CreateDateTimeField(SPList list, string fieldInternalName, string fieldDisplayName, bool isRequired)
        {
            if (!FieldExists(list, fieldInternalName))
            {
                SPFieldDateTime field = (SPFieldDateTime)list.Fields.CreateNewField(SPFieldType.DateTime.ToString(), fieldInternalName);
                list.Fields.Add(field);

                field = (SPFieldDateTime)list.Fields[fieldInternalName];
                field.Title = fieldDisplayName;
                field.Required = isRequired;
                // Dates are shown without a time part.
                field.DisplayFormat = SPDateTimeFieldFormatType.DateOnly;
                field.Update();
            }
        }
    }
}
