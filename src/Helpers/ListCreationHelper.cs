/*
 * Creates a list or library on a site only when no list with that name exists, so repeated calls
 * add nothing.
 */
using Microsoft.SharePoint;

namespace CommandPattern.Helpers
{
    public class ListCreationHelper
    {
        public static void CreateList(SPWeb web, string listName, string listDescription, SPListTemplateType templateType)
        {
            var list = web.Lists.TryGetList(listName);
            if (list == null)
            {
                web.Lists.Add(listName, listDescription, templateType);
                // Saves the site after the list is added.
                web.Update();
            }
        }
    }
}
