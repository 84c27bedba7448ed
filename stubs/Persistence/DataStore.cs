// Stand-in for the DevExpress library: the data layer of the persistence library, an in-memory object store that loads from and saves to the file its connection string names.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;

namespace DevExpress.Xpo.DB
{
    public enum AutoCreateOption { None, DatabaseAndSchema, SchemaOnly, SchemaAlreadyExists }
    public enum SortingDirection { Ascending, Descending }
    public enum UpdateSchemaResult { SchemaExists, FirstTableNotExists }
}

namespace DevExpress.Xpo
{
    public interface IDataLayer : IDisposable
    {
        string ConnectionString { get; }
    }

    /// <summary>One stored object: its class, key and persistent values in storage form (references as "Type|key").</summary>
    internal sealed class StoredRow
    {
        public string TypeName;
        public string Key;
        public int GCRecord;
        public Dictionary<string, string> Values = new Dictionary<string, string>();
    }

    /// <summary>
    /// In-memory store shared by every session of one data layer. The connection string
    /// "XpoProvider=InMemoryDataStore;Data Source=path.xml" names the file it loads from and saves to on each commit;
    /// without a Data Source the data lives in memory only.
    /// </summary>
    public class InMemoryDataLayer : IDataLayer
    {
        internal readonly object SyncRoot = new object();
        internal readonly Dictionary<string, Dictionary<string, StoredRow>> Tables = new Dictionary<string, Dictionary<string, StoredRow>>();
        internal readonly Dictionary<string, int> Counters = new Dictionary<string, int>();
        internal int Version;

        public InMemoryDataLayer() : this("XpoProvider=InMemoryDataStore") { }
        public InMemoryDataLayer(string connectionString)
        {
            ConnectionString = connectionString ?? "";
            FileName = ParseDataSource(ConnectionString);
            if (FileName != null && File.Exists(FileName)) Load();
        }

        public string ConnectionString { get; private set; }
        public string FileName { get; private set; }

        /// <summary>The file: Data Source when XpoProvider=InMemoryDataStore, or a Data Source ending in .xml.</summary>
        static string ParseDataSource(string cs)
        {
            string provider = null, source = null;
            foreach (var part in cs.Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq < 0) continue;
                string k = part.Substring(0, eq).Trim().ToLowerInvariant(), v = part.Substring(eq + 1).Trim().Trim('"');
                if (k == "xpoprovider") provider = v;
                else if (k == "data source" || k == "datasource") source = v;
            }
            if (string.IsNullOrEmpty(source)) return null;
            bool inMemory = provider != null ? string.Equals(provider, "InMemoryDataStore", StringComparison.OrdinalIgnoreCase) : source.EndsWith(".xml", StringComparison.OrdinalIgnoreCase);
            return inMemory ? Path.GetFullPath(source.Replace('\\', Path.DirectorySeparatorChar)) : null;
        }

        internal Dictionary<string, StoredRow> Table(string typeName)
        {
            Dictionary<string, StoredRow> t;
            if (!Tables.TryGetValue(typeName, out t)) { t = new Dictionary<string, StoredRow>(); Tables[typeName] = t; }
            return t;
        }

        readonly Dictionary<Type, List<KeyValuePair<Type, Dictionary<string, StoredRow>>>> tablesFor = new Dictionary<Type, List<KeyValuePair<Type, Dictionary<string, StoredRow>>>>();
        int tablesForCount = -1;

        /// <summary>The tables of the classes that are the given class or interface (call under SyncRoot).</summary>
        internal List<KeyValuePair<Type, Dictionary<string, StoredRow>>> TablesFor(Type type)
        {
            if (tablesForCount != Tables.Count) { tablesFor.Clear(); tablesForCount = Tables.Count; }
            List<KeyValuePair<Type, Dictionary<string, StoredRow>>> list;
            if (!tablesFor.TryGetValue(type, out list))
            {
                list = new List<KeyValuePair<Type, Dictionary<string, StoredRow>>>();
                bool unresolved = false;
                foreach (var table in Tables)
                {
                    var t = TypeRegistry.Find(table.Key);
                    if (t == null) unresolved = true;
                    else if (type.IsAssignableFrom(t)) list.Add(new KeyValuePair<Type, Dictionary<string, StoredRow>>(t, table.Value));
                }
                if (!unresolved) tablesFor[type] = list;
            }
            return list;
        }

        internal int NextCounter(string typeName)
        {
            int v;
            Counters.TryGetValue(typeName, out v);
            if (v == 0) foreach (var r in Table(typeName).Keys) { int k; if (int.TryParse(r, out k) && k > v) v = k; }
            Counters[typeName] = ++v;
            return v;
        }

        void Load()
        {
            var doc = new XmlDocument();
            doc.Load(FileName);
            foreach (XmlElement o in doc.DocumentElement.SelectNodes("Object"))
            {
                var row = new StoredRow { TypeName = o.GetAttribute("Type"), Key = o.GetAttribute("Key") };
                int.TryParse(o.GetAttribute("GCRecord"), out row.GCRecord);
                foreach (XmlElement m in o.SelectNodes("M"))
                    row.Values[m.GetAttribute("n")] = m.HasAttribute("null") ? null : m.InnerText;
                Table(row.TypeName)[row.Key] = row;
            }
        }

        internal void SaveToFile()
        {
            if (FileName == null) return;
            var dir = Path.GetDirectoryName(FileName);
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
            string tmp = FileName + ".tmp";
            using (var w = XmlWriter.Create(tmp, new XmlWriterSettings { Indent = true }))
            {
                w.WriteStartElement("Store");
                foreach (var table in Tables.Values)
                    foreach (var row in table.Values)
                    {
                        w.WriteStartElement("Object");
                        w.WriteAttributeString("Type", row.TypeName);
                        w.WriteAttributeString("Key", row.Key);
                        if (row.GCRecord != 0) w.WriteAttributeString("GCRecord", row.GCRecord.ToString(CultureInfo.InvariantCulture));
                        foreach (var kv in row.Values)
                        {
                            w.WriteStartElement("M");
                            w.WriteAttributeString("n", kv.Key);
                            if (kv.Value == null) w.WriteAttributeString("null", "1"); else w.WriteString(kv.Value);
                            w.WriteEndElement();
                        }
                        w.WriteEndElement();
                    }
                w.WriteEndElement();
            }
            if (File.Exists(FileName)) File.Delete(FileName);
            File.Move(tmp, FileName);
        }

        public void Dispose() { }
    }

    public static class XpoDefault
    {
        static IDataLayer dataLayer;
        static Session session;
        public static string ConnectionString { get; set; }
        /// <summary>The data layer that parameterless sessions use; an in-memory one is made on first use when none was set.</summary>
        public static IDataLayer DataLayer
        {
            get { if (dataLayer == null) dataLayer = new InMemoryDataLayer(ConnectionString); return dataLayer; }
            set { dataLayer = value; }
        }
        public static Session Session
        {
            get { if (session == null) session = new Session(DataLayer); return session; }
            set { session = value; }
        }
        public static IDataLayer GetDataLayer(string connectionString, DB.AutoCreateOption autoCreateOption) { return new InMemoryDataLayer(connectionString); }
        public static IDataLayer GetDataLayer(string connectionString) { return new InMemoryDataLayer(connectionString); }
        public static Guid NewGuid() { return Guid.NewGuid(); }
    }

    /// <summary>Finds persistent classes by name in the loaded assemblies.</summary>
    internal static class TypeRegistry
    {
        static readonly Dictionary<string, Type> byName = new Dictionary<string, Type>();
        static readonly Dictionary<Type, List<Type>> concrete = new Dictionary<Type, List<Type>>();
        static int assemblyCount;

        static void Refresh()
        {
            var asms = AppDomain.CurrentDomain.GetAssemblies();
            if (asms.Length == assemblyCount) return;
            assemblyCount = asms.Length;
            concrete.Clear();
        }

        internal static IEnumerable<Type> AllPersistentTypes()
        {
            foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (a.IsDynamic) continue;
                Type[] types;
                try { types = a.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                foreach (var t in types)
                    if (t.IsClass && !t.IsAbstract && typeof(PersistentBase).IsAssignableFrom(t)) yield return t;
            }
        }

        static readonly Dictionary<string, int> misses = new Dictionary<string, int>();

        public static Type Find(string name)
        {
            lock (byName)
            {
                Type t;
                if (byName.TryGetValue(name, out t)) return t;
                int asmCount = AppDomain.CurrentDomain.GetAssemblies().Length, missedAt;
                if (misses.TryGetValue(name, out missedAt) && missedAt == asmCount) return null;
                t = AllPersistentTypes().FirstOrDefault(x => x.FullName == name) ?? AllPersistentTypes().FirstOrDefault(x => x.Name == name);
                if (t == null)
                    foreach (var a in AppDomain.CurrentDomain.GetAssemblies()) { t = a.GetType(name); if (t != null) break; }
                if (t != null) byName[name] = t; else misses[name] = asmCount;
                return t;
            }
        }

        /// <summary>The concrete persistent classes that are the given class or interface.</summary>
        public static List<Type> ConcreteTypes(Type baseType)
        {
            lock (byName)
            {
                Refresh();
                List<Type> list;
                if (!concrete.TryGetValue(baseType, out list)) { list = AllPersistentTypes().Where(baseType.IsAssignableFrom).ToList(); concrete[baseType] = list; }
                return list;
            }
        }
    }
}
