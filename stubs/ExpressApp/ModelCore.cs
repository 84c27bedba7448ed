// Stand-in for the DevExpress library: application-model nodes with a value store (DevExpress.ExpressApp.Model.Core).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using DevExpress.ExpressApp.Model;

namespace DevExpress.ExpressApp.Model.Core
{
    /// <summary>What the model knows about a node class: the class and how to make a node of it.</summary>
    public class ModelNodeInfo
    {
        static readonly Dictionary<Type, ModelNodeInfo> infos = new Dictionary<Type, ModelNodeInfo>();
        public ModelNodeInfo(Type nodeType) { NodeType = nodeType; }
        public Type NodeType { get; }
        public static ModelNodeInfo Get(Type nodeType)
        {
            lock (infos)
            {
                if (!infos.TryGetValue(nodeType, out var info)) infos[nodeType] = info = new ModelNodeInfo(nodeType);
                return info;
            }
        }
        /// <summary>The node class for a model interface: the loaded class that implements it with a (ModelNodeInfo, string) constructor.</summary>
        public static Type FindNodeClass(Type interfaceType)
        {
            if (!interfaceType.IsInterface) return interfaceType;
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = asm.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                foreach (var t in types)
                    if (!t.IsAbstract && typeof(ModelNode).IsAssignableFrom(t) && interfaceType.IsAssignableFrom(t) && t.GetConstructor(new[] { typeof(ModelNodeInfo), typeof(string) }) != null)
                        return t;
            }
            return null;
        }
        public ModelNode CreateNode(string id) => (ModelNode)Activator.CreateInstance(NodeType, this, id);
    }

    /// <summary>A node of the application model: named values and child nodes.</summary>
    public abstract class ModelNode : IModelNode
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        readonly List<ModelNode> nodes = new List<ModelNode>();
        string id;
        protected ModelNode(ModelNodeInfo nodeInfo, string id) { NodeInfo = nodeInfo; this.id = id; }
        public ModelNodeInfo NodeInfo { get; }
        public string Id { get => id; set => id = value; }
        public ModelNode Parent { get; private set; }
        public ModelNode Root => Parent == null ? this : Parent.Root;
        public IModelApplication Application => Root as IModelApplication;
        IModelNode IModelNode.Parent => Parent;
        public int NodeCount => nodes.Count;
        public int? Index { get => GetValue<int?>("Index"); set => SetValue("Index", value); }
        protected IList<ModelNode> Nodes => nodes;
        public ModelNode this[string id] => nodes.FirstOrDefault(n => n.Id == id);
        public IModelNode GetNode(int index) => nodes[index];
        public IModelNode GetNode(string id) => this[id];

        /// <summary>The stored value; else the node's Get{Name}Calculator; else the property's default value; else a child node of that id.</summary>
        public T GetValue<T>(string name)
        {
            if (values.TryGetValue(name, out var v)) return (T)v;
            var calc = GetType().GetMethod("Get" + name + "Calculator", BindingFlags.Public | BindingFlags.Instance, null, Type.EmptyTypes, null);
            if (calc != null) return (T)calc.Invoke(this, null);
            var prop = GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
            var def = prop?.GetCustomAttribute<DefaultValueAttribute>(true);
            if (def != null) return (T)ConvertValue(def.Value, typeof(T));
            if (typeof(IModelNode).IsAssignableFrom(typeof(T))) { var child = this[name]; if (child != null) return (T)(object)child; }
            return default(T);
        }
        public object GetValue(string name) => GetValue<object>(name);
        public void SetValue<T>(string name, T value) { values[name] = value; }
        public void SetValue(string name, object value) { values[name] = value; }
        public bool HasValue(string name) => values.ContainsKey(name);
        public void ClearValue(string name) => values.Remove(name);
        static object ConvertValue(object value, Type type)
        {
            if (value == null) return null;
            var target = Nullable.GetUnderlyingType(type) ?? type;
            if (target.IsInstanceOfType(value)) return value;
            if (target.IsEnum) return value is string s ? Enum.Parse(target, s) : Enum.ToObject(target, value);
            if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(target)) return Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
            return value;
        }

        /// <summary>Adds a child node of the class that implements the model interface.</summary>
        public T AddNode<T>(string id) where T : IModelNode
        {
            var type = ModelNodeInfo.FindNodeClass(typeof(T)) ?? throw new InvalidOperationException("No model node class implements " + typeof(T).FullName);
            var node = ModelNodeInfo.Get(type).CreateNode(id ?? type.Name);
            AddNode(node);
            return (T)(object)node;
        }
        public T AddNode<T>() where T : IModelNode => AddNode<T>(null);
        public void AddNode(ModelNode node) { node.Parent = this; nodes.Add(node); }
        public void Remove() { Parent?.nodes.Remove(this); Parent = null; }
        public override string ToString() => Id;
    }

    /// <summary>A model node whose children form a list of T.</summary>
    public class ModelNodeList<T> : ModelNode, IModelList<T> where T : IModelNode
    {
        public ModelNodeList(ModelNodeInfo nodeInfo, string id) : base(nodeInfo, id) { }
        public new T this[string id] => (T)(object)base[id];
        public T this[int index] { get => (T)(object)Nodes[index]; set => throw new NotSupportedException(); }
        public int Count => Nodes.Count;
        public bool IsReadOnly => false;
        public void Add(T item) => AddNode((ModelNode)(object)item);
        public void Insert(int index, T item) => Add(item);
        public bool Remove(T item) { if (!Contains(item)) return false; ((ModelNode)(object)item).Remove(); return true; }
        public void RemoveAt(int index) => ((ModelNode)Nodes[index]).Remove();
        public void Clear() { foreach (var n in Nodes.ToList()) n.Remove(); }
        public bool Contains(T item) => Nodes.Contains((ModelNode)(object)item);
        public int IndexOf(T item) => Nodes.IndexOf((ModelNode)(object)item);
        public void CopyTo(T[] array, int arrayIndex) { foreach (var n in this) array[arrayIndex++] = n; }
        public IEnumerator<T> GetEnumerator() => Nodes.Cast<T>().ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>A model list computed from other nodes (not a child list).</summary>
    public class CalculatedModelNodeList<T> : List<T>, IModelList<T> where T : IModelNode
    {
        public CalculatedModelNodeList() { }
        public CalculatedModelNodeList(IEnumerable<T> items) : base(items) { }
        public T this[string id] => this.FirstOrDefault(n => (n as ModelNode)?.Id == id);
        public IModelNode Parent => null;
        public IModelApplication Application => null;
        public int NodeCount => Count;
        public int? Index { get; set; }
        public IModelNode GetNode(int index) => this[index];
        public IModelNode GetNode(string id) => this[id];
        public TValue GetValue<TValue>(string name) => default(TValue);
        public void SetValue<TValue>(string name, TValue value) { }
        public bool HasValue(string name) => false;
        public void ClearValue(string name) { }
        public TNode AddNode<TNode>(string id) where TNode : IModelNode => throw new NotSupportedException();
        public TNode AddNode<TNode>() where TNode : IModelNode => throw new NotSupportedException();
        public void Remove() { }
    }

    /// <summary>Converts a type name in the model editor to the type.</summary>
    public class StringToTypeConverterBase : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) => sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
            => value is string s ? (string.IsNullOrEmpty(s) ? null : Persistent.Base.ReflectionHelper.FindType(s)) : base.ConvertFrom(context, culture, value);
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
            => destinationType == typeof(string) && value is Type t ? t.FullName : base.ConvertTo(context, culture, value, destinationType);
    }
    public class StringToTypeConverter : StringToTypeConverterBase { }
}
