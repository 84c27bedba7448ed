// Stand-in for the DevExpress library: the mapping attributes of the persistence library (XPO).
using System;

namespace DevExpress.Xpo
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Class, Inherited = true)]
    public sealed class PersistentAttribute : Attribute
    {
        public PersistentAttribute() { }
        public PersistentAttribute(string mapTo) { MapTo = mapTo; }
        public string MapTo { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Class, Inherited = true)]
    public sealed class NonPersistentAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, Inherited = true)]
    public sealed class AssociationAttribute : Attribute
    {
        public AssociationAttribute() { }
        public AssociationAttribute(string name) { Name = name; }
        public AssociationAttribute(string name, Type elementType) { Name = name; ElementType = elementType; }
        public AssociationAttribute(Type elementType) { ElementType = elementType; }
        public AssociationAttribute(string name, string elementAssemblyName, string elementTypeName) { Name = name; ElementTypeName = elementTypeName; }
        public string ElementTypeName { get; set; }
        public string Name { get; set; }
        public Type ElementType { get; set; }
        public bool UseAssociationNameAsIntermediateTableName { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, Inherited = true)]
    public sealed class AggregatedAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    public sealed class PersistentAliasAttribute : Attribute
    {
        public PersistentAliasAttribute(string aliasExpression) { AliasExpression = aliasExpression; }
        public string AliasExpression { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, Inherited = true)]
    public sealed class SizeAttribute : Attribute
    {
        public const int DefaultStringMappingFieldSize = 100;
        public const int Unlimited = -1;
        public SizeAttribute(int size) { Size = size; }
        public int Size { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All, Inherited = true)]
    public sealed class DisplayNameAttribute : Attribute
    {
        public DisplayNameAttribute(string displayName) { DisplayName = displayName; }
        public string DisplayName { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, Inherited = true)]
    public sealed class KeyAttribute : Attribute
    {
        public KeyAttribute() { }
        public KeyAttribute(bool autoGenerate) { AutoGenerate = autoGenerate; }
        public bool AutoGenerate { get; set; }
    }

    /// <summary>The member's value lives in the XPDelayedProperty field that FieldName names.</summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    public sealed class DelayedAttribute : Attribute
    {
        public DelayedAttribute() { }
        public DelayedAttribute(string fieldName) { FieldName = fieldName; }
        public DelayedAttribute(string fieldName, bool updateModifiedOnly) { FieldName = fieldName; UpdateModifiedOnly = updateModifiedOnly; }
        public DelayedAttribute(bool updateModifiedOnly) { UpdateModifiedOnly = updateModifiedOnly; }
        public DelayedAttribute(string fieldName, string groupName, bool updateModifiedOnly) { FieldName = fieldName; GroupName = groupName; UpdateModifiedOnly = updateModifiedOnly; }
        public string GroupName { get; private set; }
        public string FieldName { get; private set; }
        public bool UpdateModifiedOnly { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, Inherited = true)]
    public sealed class ValueConverterAttribute : Attribute
    {
        public ValueConverterAttribute(Type converterType) { ConverterType = converterType; }
        public Type ConverterType { get; private set; }
        public Metadata.ValueConverter Converter { get { return (Metadata.ValueConverter)Activator.CreateInstance(ConverterType); } }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, Inherited = true)]
    public sealed class IndexedAttribute : Attribute
    {
        public IndexedAttribute() { }
        public IndexedAttribute(params string[] additionalFields) { AdditionalFields = additionalFields; }
        public string[] AdditionalFields { get; private set; }
        public bool Unique { get; set; }
    }

    public enum MapInheritanceType { ParentTable, OwnTable }

    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class MapInheritanceAttribute : Attribute
    {
        public MapInheritanceAttribute(MapInheritanceType mapType) { MapType = mapType; }
        public MapInheritanceType MapType { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, Inherited = true)]
    public sealed class ExplicitLoadingAttribute : Attribute
    {
        public ExplicitLoadingAttribute() : this(1) { }
        public ExplicitLoadingAttribute(int depth) { Depth = depth; }
        public int Depth { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All, Inherited = true)]
    public sealed class MemberDesignTimeVisibilityAttribute : Attribute
    {
        public MemberDesignTimeVisibilityAttribute(bool isVisible) { IsVisible = isVisible; }
        public bool IsVisible { get; private set; }
    }

    /// <summary>A many-to-many list read through the link objects of OneToManyCollectionName, taking each link's ReferenceInTheIntermediateTableName.</summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    public sealed class ManyToManyAliasAttribute : Attribute
    {
        public ManyToManyAliasAttribute(string oneToManyCollectionName, string referenceInTheIntermediateTableName)
        { OneToManyCollectionName = oneToManyCollectionName; ReferenceInTheIntermediateTableName = referenceInTheIntermediateTableName; }
        public string OneToManyCollectionName { get; private set; }
        public string ReferenceInTheIntermediateTableName { get; private set; }
    }

    [Flags]
    public enum CollectionBindingBehavior { AllowNone = 0, AllowNew = 1, AllowRemove = 2, AllowNewAndRemove = 3 }

    public enum PersistentCriteriaEvaluationBehavior { BeforeTransaction, InTransaction }
}
