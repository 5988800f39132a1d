/*
 * A command that, when executed, creates a document library from the site, name and description
 * given at construction.
 */
using CommandPattern.Helpers;
using Microsoft.SharePoint;

namespace CommandPattern.ListCreators
{
    public class DocumentLibraryCreator : ListCreator
    {
        public DocumentLibraryCreator(SPWeb web, string listName, string listDescription)
        {
            Web = web;
            ListName = listName;
            ListDescription = listDescription;
        }

        public override void Execute()
        {
            // Creation is skipped if a list with this name already exists.
            ListCreationHelper.CreateList(Web, ListName, ListDescription, SPListTemplateType.DocumentLibrary);
        }
    }
}
