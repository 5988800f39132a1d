/*
 * Base for commands that hold a site, list name and description and create the list when Execute
 * is called.
 */
using Microsoft.SharePoint;

namespace CommandPattern.ListCreators
{
    public abstract class ListCreator
    {
        private SPList _list;

        protected string ListName { get; set; }

        protected string ListDescription { get; set; }

        protected SPWeb Web { get; set; }

        protected SPList List
        {
            get
            {
                // With no list stored, the list is looked up by name on the site, giving null if
                // none exists.
                if (_list == null)
                {
                    return Web.Lists.TryGetList(ListName);
                }
                return _list;
            }
        }

        public abstract void Execute();
    }
}
