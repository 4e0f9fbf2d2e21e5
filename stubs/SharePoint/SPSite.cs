// Stand-in for SharePoint's server object model: only the members that CyviVel calls. A site's lists are
// read from the XML content file named by SP_CONTENT; changes stay in memory with the SPSite that made them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Xml.Linq;

namespace Microsoft.SharePoint
{
    public class SPSite : IDisposable
    {
        internal readonly SPListCollection Lists;

        public SPSite(string url)
        {
            Url = url;
            Lists = new SPListCollection(XDocument.Load(Environment.GetEnvironmentVariable("SP_CONTENT"))
                .Root.Elements("List").Select(list => new SPList(this, list)).ToList());
        }

        public string Url { get; private set; }
        private SPWeb _rootWeb;
        /// <summary>The site's own root web, the same object for the site's whole life; disposing the site disposes it.</summary>
        public SPWeb RootWeb { get { return _rootWeb ?? (_rootWeb = new SPWeb(this)); } }
        public SPWeb OpenWeb() { return new SPWeb(this); }
        public void Dispose() { RootWeb.Dispose(); }
    }

    public class SPWeb : IDisposable
    {
        private readonly SPSite _site;
        internal SPWeb(SPSite site) { _site = site; }

        public string Url { get { return _site.Url; } }
        public SPListCollection Lists { get { return _site.Lists; } }

        public SPList GetList(string url)
        {
            SPList list = Lists.All.FirstOrDefault(l => Url + "/" + l.Url == url);
            if (list == null)
                throw new FileNotFoundException("No list at " + url);
            return list;
        }

        internal bool Disposed;
        public void Dispose() { Disposed = true; }
    }

    public class SPListCollection
    {
        internal readonly List<SPList> All;
        internal SPListCollection(List<SPList> lists) { All = lists; }

        public SPList this[string title]
        {
            get
            {
                SPList list = All.FirstOrDefault(l => l.Title == title);
                if (list == null)
                    throw new ArgumentException("List '" + title + "' does not exist.");
                return list;
            }
        }
    }

    public class SPList
    {
        private readonly SPSite _site;
        internal readonly List<SPListItem> All;
        internal readonly string Title, Url;

        internal SPList(SPSite site, XElement list)
        {
            _site = site;
            Title = (string)list.Attribute("Title");
            Url = (string)list.Attribute("Url");
            All = list.Elements("Item").Select(item => new SPListItem(this,
                item.Attributes().ToDictionary(a => a.Name.LocalName, a => (object)a.Value))).ToList();
        }

        /// <summary>Every list here belongs to the root web, and can't be read once that web was disposed.</summary>
        private List<SPListItem> Open
        {
            get
            {
                if (_site.RootWeb.Disposed)
                    throw new InvalidOperationException("The web of list '" + Title + "' was disposed.");
                return All;
            }
        }

        public SPListItemCollection Items { get { return new SPListItemCollection(this, Open); } }
        public SPFolder RootFolder { get { return new SPFolder { ServerRelativeUrl = "/" + Url }; } }

        public SPListItem GetItemById(int id)
        {
            // A missing ID makes First throw InvalidOperationException here, whereas SharePoint's
            // GetItemById throws ArgumentException.
            return Open.First(item => Convert.ToInt32(item["ID"]) == id);
        }

        /// <summary>
        /// Each Join pairs this list's lookup with a field of the joined list (LEFT: no match leaves the
        /// projected fields empty); the items returned carry the ViewFields alone.
        /// </summary>
        public SPListItemCollection GetItems(SPQuery query)
        {
            XElement joins = XElement.Parse("<Joins>" + query.Joins + "</Joins>");
            XElement projected = XElement.Parse("<Fields>" + query.ProjectedFields + "</Fields>");
            XElement view = XElement.Parse("<View>" + query.ViewFields + "</View>");
            List<SPListItem> result = new List<SPListItem>();
            foreach (SPListItem item in Open)
            {
                Dictionary<string, object> fields = new Dictionary<string, object>(item.Fields);
                foreach (XElement join in joins.Elements("Join"))
                {
                    XElement[] refs = join.Element("Eq").Elements("FieldRef").ToArray();
                    object key = item[(string)refs.First(r => r.Attribute("List") == null).Attribute("Name")];
                    string joinedField = (string)refs.First(r => r.Attribute("List") != null).Attribute("Name");
                    string alias = (string)join.Attribute("ListAlias");
                    SPListItem match = _site.Lists[alias].All.FirstOrDefault(j => Equals(j[joinedField], key));
                    foreach (XElement field in projected.Elements("Field").Where(f => (string)f.Attribute("List") == alias))
                        fields[(string)field.Attribute("Name")] = match == null ? "" : match[(string)field.Attribute("ShowField")];
                }
                result.Add(new SPListItem(this, view.Elements("FieldRef").Select(f => (string)f.Attribute("Name"))
                    .ToDictionary(name => name, name => fields.TryGetValue(name, out object value) ? value : null)));
            }
            return new SPListItemCollection(this, result);
        }
    }

    public class SPListItemCollection : IEnumerable
    {
        private readonly SPList _list;
        private readonly List<SPListItem> _items;
        internal SPListItemCollection(SPList list, List<SPListItem> items) { _list = list; _items = items; }

        public IEnumerator GetEnumerator() { return _items.GetEnumerator(); }

        public SPListItem Add(string folderUrl, SPFileSystemObjectType type)
        {
            // SharePoint creates a folder item for the Folder type, but this stub ignores the type
            // argument. The new item is an empty field bag that records only folderUrl and gets an
            // ID when Update first appends it.
            return new SPListItem(_list, new Dictionary<string, object>()) { FolderUrl = folderUrl };
        }

        public DataTable GetDataTable()
        {
            if (_items.Count == 0)
                return null;
            DataTable table = new DataTable();
            foreach (string field in _items.SelectMany(item => item.Fields.Keys).Distinct())
                table.Columns.Add(field);
            foreach (SPListItem item in _items)
                table.Rows.Add(table.Columns.Cast<DataColumn>().Select(c => item[c.ColumnName]).ToArray());
            return table;
        }
    }

    public class SPListItem
    {
        private readonly SPList _list;
        internal readonly Dictionary<string, object> Fields;
        internal SPListItem(SPList list, Dictionary<string, object> fields) { _list = list; Fields = fields; }

        /// <summary>The folder URL that the item was added under.</summary>
        public string FolderUrl { get; internal set; }

        public object this[string field]
        {
            get { return Fields.TryGetValue(field, out object value) ? value : null; }
            set { Fields[field] = value; }
        }

        public void Update()
        {
            // Update only appends a new item once, numbering it the largest ID plus one (IDs 1 and
            // 3 give 4, an empty list gives 1). SharePoint's Update also saves field changes,
            // which here are already live in memory.
            if (_list.All.Contains(this))
                return;
            Fields["ID"] = (_list.All.Select(item => Convert.ToInt32(item["ID"])).DefaultIfEmpty().Max() + 1).ToString();
            _list.All.Add(this);
        }
    }

    public class SPQuery
    {
        public string Joins { get; set; }
        public string ProjectedFields { get; set; }
        public string ViewFields { get; set; }
    }

    public class SPFolder
    {
        public string ServerRelativeUrl { get; set; }
    }

    public enum SPFileSystemObjectType { File, Folder }

    public class SPContext
    {
        public static SPContext Current { get { return new SPContext(); } }
        /// <summary>
        /// SharePoint returns one shared SPSite for the request, but this stub builds a new one on
        /// every read, reloading SP_CONTENT, so changes made through one Site are not seen through
        /// the next.
        /// </summary>
        public SPSite Site { get { return new SPSite(HttpContext.Current.Request.Url.GetLeftPart(UriPartial.Authority)); } }
    }

    public abstract class SPFeatureReceiver
    {
        public virtual void FeatureActivated(SPFeatureReceiverProperties properties) { }
    }

    public class SPFeatureReceiverProperties
    {
        public SPFeature Feature { get; set; }
        public SPFeatureDefinition Definition { get; set; }
    }

    public class SPFeature
    {
        public object Parent { get; set; }
    }

    public class SPFeatureDefinition
    {
        public string RootDirectory { get; set; }
    }
}
