// Stand-in for Microsoft.Web.Administration, IIS 7's configuration library, which cannot be had
// here. It holds only the members IIS7QSetup calls and does their work on an IIS
// applicationHost.config file: the one named by the GLX_IIS_APPHOST environment variable, or else
// the applicationHost.config beside this assembly. Changes are saved by CommitChanges only.
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Web.Administration
{
    /// <summary>
    /// Only Integrated is declared; the library's enum also has Classic, which is 1.
    /// </summary>
    public enum ManagedPipelineMode { Integrated = 0 }

    /// <summary>
    /// Only NetworkService is declared; the library's enum also has LocalSystem, LocalService,
    /// SpecificUser and ApplicationPoolIdentity, as 0, 1, 3 and 4.
    /// </summary>
    public enum ProcessModelIdentityType { NetworkService = 2 }

    public class ServerManager
    {
        readonly string m_path;
        readonly XDocument m_doc;

        public ServerManager()
        {
            m_path = Environment.GetEnvironmentVariable("GLX_IIS_APPHOST");
            if (string.IsNullOrEmpty(m_path))
                m_path = Path.Combine(Path.GetDirectoryName(typeof(ServerManager).Assembly.Location), "applicationHost.config");
            m_doc = XDocument.Load(m_path);
            XElement host = m_doc.Root.Element("system.applicationHost");
            ApplicationPools = new ApplicationPoolCollection(host.Element("applicationPools"));
            Sites = new SiteCollection(host.Element("sites"));
        }

        public ApplicationPoolCollection ApplicationPools { get; }

        public SiteCollection Sites { get; }

        public void CommitChanges()
        {
            m_doc.Save(m_path);
        }

        // The entry of a collection whose key attribute matches (IIS compares names without case).
        internal static XElement Find(XElement parent, string name, string key, string value)
        {
            return parent.Elements(name).FirstOrDefault(e => string.Equals((string)e.Attribute(key), value, StringComparison.OrdinalIgnoreCase));
        }

        // A new entry goes after the collection's last one, as IIS writes it.
        internal static XElement Add(XElement parent, string name, string key, string value, XElement entry)
        {
            if (Find(parent, name, key, value) != null)
                throw new InvalidOperationException("Cannot add duplicate collection entry of type '" + name + "' with unique key attribute '" + key + "' set to '" + value + "'");
            XElement last = parent.Elements(name).LastOrDefault();
            if (last != null)
                last.AddAfterSelf(entry);
            else
                parent.AddFirst(entry);
            return entry;
        }
    }

    public class ApplicationPoolCollection
    {
        readonly XElement m_pools;

        internal ApplicationPoolCollection(XElement pools)
        {
            m_pools = pools;
        }

        public ApplicationPool this[string name]
        {
            get
            {
                XElement e = ServerManager.Find(m_pools, "add", "name", name);
                return e == null ? null : new ApplicationPool(e);
            }
        }

        public ApplicationPool Add(string name)
        {
            return new ApplicationPool(ServerManager.Add(m_pools, "add", "name", name, new XElement("add", new XAttribute("name", name))));
        }

        public void Remove(ApplicationPool pool)
        {
            pool.Element.Remove();
        }
    }

    public class ApplicationPool
    {
        internal readonly XElement Element;

        internal ApplicationPool(XElement e)
        {
            Element = e;
            ProcessModel = new ApplicationPoolProcessModel(e);
        }

        /// <summary>
        /// Set-only here; in the library this property, like ManagedPipelineMode and the process
        /// model's IdentityType, can also be read.
        /// </summary>
        public string ManagedRuntimeVersion
        {
            set { Element.SetAttributeValue("managedRuntimeVersion", value); }
        }

        public ManagedPipelineMode ManagedPipelineMode
        {
            set { Element.SetAttributeValue("managedPipelineMode", value.ToString()); }
        }

        public ApplicationPoolProcessModel ProcessModel { get; }
    }

    public class ApplicationPoolProcessModel
    {
        readonly XElement m_pool;

        internal ApplicationPoolProcessModel(XElement pool)
        {
            m_pool = pool;
        }

        public ProcessModelIdentityType IdentityType
        {
            set
            {
                XElement pm = m_pool.Element("processModel");
                if (pm == null)
                    m_pool.Add(pm = new XElement("processModel"));
                pm.SetAttributeValue("identityType", value.ToString());
            }
        }
    }

    public class SiteCollection
    {
        readonly XElement m_sites;

        internal SiteCollection(XElement sites)
        {
            m_sites = sites;
        }

        public Site this[string name]
        {
            get
            {
                XElement e = ServerManager.Find(m_sites, "site", "name", name);
                return e == null ? null : new Site(e);
            }
        }
    }

    public class Site
    {
        internal Site(XElement site)
        {
            Applications = new ApplicationCollection(site);
        }

        public ApplicationCollection Applications { get; }
    }

    public class ApplicationCollection
    {
        readonly XElement m_site;

        internal ApplicationCollection(XElement site)
        {
            m_site = site;
        }

        public Application this[string path]
        {
            get
            {
                XElement e = ServerManager.Find(m_site, "application", "path", path);
                return e == null ? null : new Application(e);
            }
        }

        // The application's root virtual directory maps "/" to the physical path.
        public Application Add(string path, string physicalPath)
        {
            XElement e = new XElement("application", new XAttribute("path", path),
                new XElement("virtualDirectory", new XAttribute("path", "/"), new XAttribute("physicalPath", physicalPath)));
            return new Application(ServerManager.Add(m_site, "application", "path", path, e));
        }

        public void Remove(Application app)
        {
            app.Element.Remove();
        }
    }

    public class Application
    {
        internal readonly XElement Element;

        internal Application(XElement e)
        {
            Element = e;
        }

        /// <summary>
        /// Set-only here, unlike the library's property, which can also be read.
        /// </summary>
        public string ApplicationPoolName
        {
            set { Element.SetAttributeValue("applicationPool", value); }
        }
    }
}
