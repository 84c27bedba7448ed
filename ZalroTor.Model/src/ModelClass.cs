/*
 * Describes one business class as a node of a DevExpress XAF application model, storing every
 * setting as a named value in the ModelNode base rather than in fields. Scalar settings go through
 * GetValue/SetValue with a string key, and child collections such as members, interface links,
 * appearance rules and file type filters are read through the base indexer and cast. For most
 * settings there is an instance Get...Calculator that computes a value, mostly by handing this
 * node to a domain logic class, and a static GetStatic...Calculator that takes a plain ModelNode
 * and casts it back to ModelClass. ModelClass_CreateNode builds instances from a ModelNodeInfo and
 * node id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model.Core;
using System.Reflection;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Model.DomainLogics;
using DevExpress.ExpressApp.Win.Core.ModelEditor;
using DevExpress.ExpressApp.Win.SystemModule;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.FileAttachments.Win;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Persistent.Base;

/// <summary>
/// One node satisfies many model interfaces at once; every interface member is backed by the same
/// key-based storage, so two members must not share a key string unless they are meant to share a
/// value.
/// </summary>
public class ModelClass : ModelNode, IModelClass, IModelClassDesignable, IModelClassShowFindPanel, IModelClassReportsVisibility, IModelConditionalAppearance, IModelCommonFileTypeFilters, IModelClassShowAutoFilterRow, IModelClassNewItemRow, IModelClassNavigation
{
	/// <summary>
	/// Read-only: there is no setter, and its computed form is GetAllMembersCalculator, which
	/// delegates to ModelClassLogic.Get_AllMembers.
	/// </summary>
	public IModelList<IModelMember> AllMembers
	{
		get
		{
			return base.GetValue<IModelList<IModelMember>>("AllMembers");
		}
	}
	public IModelBOModelClassMembers OwnMembers
	{
		get
		{
			// Uses the indexer instead of GetValue because OwnMembers is a child node; the hard
			// cast throws InvalidCastException if that child is of another type, while a null
			// result passes through the cast unchanged.
			return (IModelBOModelClassMembers)base["OwnMembers"];
		}
	}
	public IModelClassInterfaces InterfaceLinks
	{
		get
		{
			return (IModelClassInterfaces)base["InterfaceLinks"];
		}
	}
	public ITypeInfo TypeInfo
	{
		get
		{
			return base.GetValue<ITypeInfo>("TypeInfo");
		}
	}
	public IEnumerable<Type> ListEditorsType
	{
		get
		{
			return base.GetValue<IEnumerable<Type>>("ListEditorsType");
		}
	}
	/// <summary>
	/// Name has only a getter, so the class name cannot be changed through this node.
	/// </summary>
	[Category("Data")]
	public string Name
	{
		get
		{
			return base.GetValue<string>("Name");
		}
	}
	public string ShortName
	{
		get
		{
			return base.GetValue<string>("ShortName");
		}
	}
	[Category("Data")]
	public IModelClass BaseClass
	{
		get
		{
			return base.GetValue<IModelClass>("BaseClass");
		}
	}
	/// <summary>
	/// The type converter lets the Type value be edited and stored as text, and the getter falls
	/// back to EditorFactoryLogics.Get_EditorType through GetEditorTypeCalculator.
	/// </summary>
	[Category("Appearance"), TypeConverter(typeof(StringToTypeConverterBase))]
	public Type EditorType
	{
		get
		{
			return base.GetValue<Type>("EditorType");
		}
		set
		{
			base.SetValue<Type>("EditorType", value);
		}
	}
	[Category("Data")]
	public string DefaultProperty
	{
		get
		{
			return base.GetValue<string>("DefaultProperty");
		}
		set
		{
			base.SetValue<string>("DefaultProperty", value);
		}
	}
	[Category("Data")]
	public string FriendlyKeyProperty
	{
		get
		{
			return base.GetValue<string>("FriendlyKeyProperty");
		}
		set
		{
			base.SetValue<string>("FriendlyKeyProperty", value);
		}
	}
	[Category("Format"), Localizable(true)]
	public string ObjectCaptionFormat
	{
		get
		{
			return base.GetValue<string>("ObjectCaptionFormat");
		}
		set
		{
			base.SetValue<string>("ObjectCaptionFormat", value);
		}
	}
	/// <summary>
	/// Settable override; when left unset the value is the type's key member or else inherited
	/// from BaseClass, as computed in GetKeyPropertyCalculator.
	/// </summary>
	[Category("Data")]
	public string KeyProperty
	{
		get
		{
			return base.GetValue<string>("KeyProperty");
		}
		set
		{
			base.SetValue<string>("KeyProperty", value);
		}
	}
	/// <summary>
	/// The Editor attribute tells a property grid to edit this string with the image gallery
	/// control as its UITypeEditor; it has no effect on the value at run time.
	/// </summary>
	[Category("Appearance"), Editor(typeof(ImageGalleryModelEditorControl), typeof(UITypeEditor))]
	public string ImageName
	{
		get
		{
			return base.GetValue<string>("ImageName");
		}
		set
		{
			base.SetValue<string>("ImageName", value);
		}
	}
	[Editor(typeof(ImageGalleryModelEditorControl), typeof(UITypeEditor)), Category("Appearance")]
	public string DefaultListViewImage
	{
		get
		{
			return base.GetValue<string>("DefaultListViewImage");
		}
		set
		{
			base.SetValue<string>("DefaultListViewImage", value);
		}
	}
	[Editor(typeof(ImageGalleryModelEditorControl), typeof(UITypeEditor)), Category("Appearance")]
	public string DefaultDetailViewImage
	{
		get
		{
			return base.GetValue<string>("DefaultDetailViewImage");
		}
		set
		{
			base.SetValue<string>("DefaultDetailViewImage", value);
		}
	}
	[Localizable(true)]
	public string Caption
	{
		get
		{
			return base.GetValue<string>("Caption");
		}
		set
		{
			base.SetValue<string>("Caption", value);
		}
	}
	/// <summary>
	/// DefaultValueAttribute only informs designers and serializers of the expected default; it
	/// does not put false into storage, which is still read through GetValue.
	/// </summary>
	[DefaultValue(false), Category("Behavior")]
	public bool DefaultListViewAllowEdit
	{
		get
		{
			return base.GetValue<bool>("DefaultListViewAllowEdit");
		}
		set
		{
			base.SetValue<bool>("DefaultListViewAllowEdit", value);
		}
	}
	/// <summary>
	/// As with the other DefaultValue attributes, ListViewOnly is metadata only, and the computed
	/// default comes from ModelClassLogic.Get_DefaultListViewMasterDetailMode.
	/// </summary>
	[DefaultValue(MasterDetailMode.ListViewOnly), Category("Behavior")]
	public MasterDetailMode DefaultListViewMasterDetailMode
	{
		get
		{
			return base.GetValue<MasterDetailMode>("DefaultListViewMasterDetailMode");
		}
		set
		{
			base.SetValue<MasterDetailMode>("DefaultListViewMasterDetailMode", value);
		}
	}
	[Category("Behavior")]
	public bool IsCreatableItem
	{
		get
		{
			return base.GetValue<bool>("IsCreatableItem");
		}
		set
		{
			base.SetValue<bool>("IsCreatableItem", value);
		}
	}
	[Category("Behavior")]
	public LookupEditorMode DefaultLookupEditorMode
	{
		get
		{
			return base.GetValue<LookupEditorMode>("DefaultLookupEditorMode");
		}
		set
		{
			base.SetValue<LookupEditorMode>("DefaultLookupEditorMode", value);
		}
	}
	[Category("Appearance")]
	public IModelListView DefaultListView
	{
		get
		{
			return base.GetValue<IModelListView>("DefaultListView");
		}
		set
		{
			base.SetValue<IModelListView>("DefaultListView", value);
		}
	}
	[Category("Appearance")]
	public IModelListView DefaultLookupListView
	{
		get
		{
			return base.GetValue<IModelListView>("DefaultLookupListView");
		}
		set
		{
			base.SetValue<IModelListView>("DefaultLookupListView", value);
		}
	}
	[Category("Appearance")]
	public IModelDetailView DefaultDetailView
	{
		get
		{
			return base.GetValue<IModelDetailView>("DefaultDetailView");
		}
		set
		{
			base.SetValue<IModelDetailView>("DefaultDetailView", value);
		}
	}
	public bool IsDesigned
	{
		get
		{
			return base.GetValue<bool>("IsDesigned");
		}
		set
		{
			base.SetValue<bool>("IsDesigned", value);
		}
	}
	[Category("Behavior")]
	public bool DefaultListViewShowFindPanel
	{
		get
		{
			return base.GetValue<bool>("DefaultListViewShowFindPanel");
		}
		set
		{
			base.SetValue<bool>("DefaultListViewShowFindPanel", value);
		}
	}
	[Category("Behavior")]
	public bool IsVisibleInReports
	{
		get
		{
			return base.GetValue<bool>("IsVisibleInReports");
		}
		set
		{
			base.SetValue<bool>("IsVisibleInReports", value);
		}
	}
	/// <summary>
	/// Child node read through the indexer and cast, the same pattern as OwnMembers, so a
	/// mismatched child type throws on the cast.
	/// </summary>
	public IModelAppearanceRules AppearanceRules
	{
		get
		{
			return (IModelAppearanceRules)base["AppearanceRules"];
		}
	}
	public IModelFileTypeFilters FileTypeFilters
	{
		get
		{
			return (IModelFileTypeFilters)base["FileTypeFilters"];
		}
	}
	[Category("Behavior")]
	public bool DefaultListViewShowAutoFilterRow
	{
		get
		{
			return base.GetValue<bool>("DefaultListViewShowAutoFilterRow");
		}
		set
		{
			base.SetValue<bool>("DefaultListViewShowAutoFilterRow", value);
		}
	}
	[Category("Behavior")]
	public NewItemRowPosition DefaultListViewNewItemRowPosition
	{
		get
		{
			return base.GetValue<NewItemRowPosition>("DefaultListViewNewItemRowPosition");
		}
		set
		{
			base.SetValue<NewItemRowPosition>("DefaultListViewNewItemRowPosition", value);
		}
	}
	[Category("Behavior")]
	public bool IsNavigationItem
	{
		get
		{
			return base.GetValue<bool>("IsNavigationItem");
		}
		set
		{
			base.SetValue<bool>("IsNavigationItem", value);
		}
	}
	[Category("Appearance")]
	public string NavigationGroupName
	{
		get
		{
			return base.GetValue<string>("NavigationGroupName");
		}
		set
		{
			base.SetValue<string>("NavigationGroupName", value);
		}
	}
	/// <summary>
	/// Holds no state of its own; nodeInfo and nodeId go straight to ModelNode, which owns all
	/// values this class reads and writes.
	/// </summary>
	public ModelClass(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId)
	{
	}
	/// <summary>
	/// Both lookups pass this node to ModelClassLogic; FindMember goes by name alone, while
	/// FindOwnMember goes through the separate FindOwnMember path.
	/// </summary>
	public IModelMember FindMember(string memberName)
	{
		return ModelClassLogic.FindMember(this, memberName);
	}
	public IModelMember FindOwnMember(string memberName)
	{
		return ModelClassLogic.FindOwnMember(this, memberName);
	}
	/// <summary>
	/// Static factory whose (ModelNodeInfo, string) signature returns the base ModelNode type, so
	/// it can create nodes wherever a delegate of that shape is expected.
	/// </summary>
	public static ModelNode ModelClass_CreateNode(ModelNodeInfo nodeInfo, string nodeId)
	{
		return new ModelClass(nodeInfo, nodeId);
	}
	public IModelList<IModelMember> GetAllMembersCalculator()
	{
		return ModelClassLogic.Get_AllMembers(this);
	}
	/// <summary>
	/// Each static wrapper casts its argument to ModelClass, so passing any other ModelNode subtype
	/// throws InvalidCastException before the calculator runs.
	/// </summary>
	public static object GetStaticAllMembersCalculator(ModelNode node)
	{
		return ((ModelClass)node).GetAllMembersCalculator();
	}
	/// <summary>
	/// Editor-related defaults come from EditorFactoryLogics, not ModelClassLogic, so changes to
	/// list editor or editor type selection belong there.
	/// </summary>
	public IEnumerable<Type> GetListEditorsTypeCalculator()
	{
		return EditorFactoryLogics.Get_ListEditorsType(this);
	}
	public static object GetStaticListEditorsTypeCalculator(ModelNode node)
	{
		return ((ModelClass)node).GetListEditorsTypeCalculator();
	}
	public string GetShortNameCalculator()
	{
		return ModelClassLogic.Get_ShortName(this);
	}
	public static object GetStaticShortNameCalculator(ModelNode node)
	{
		return ((ModelClass)node).GetShortNameCalculator();
	}
	public IModelClass GetBaseClassCalculator()
	{
		return ModelClassLogic.Get_BaseClass(this);
	}
	public static object GetStaticBaseClassCalculator(ModelNode node)
	{
		return ((ModelClass)node).GetBaseClassCalculator();
	}
	public Type GetEditorTypeCalculator()
	{
		return EditorFactoryLogics.Get_EditorType(this);
	}
	public static object GetStaticEditorTypeCalculator(ModelNode node)
	{
		return ((ModelClass)node).GetEditorTypeCalculator();
	}
	public string GetDefaultPropertyCalculator()
	{
		return ModelClassLogic.Get_DefaultProperty(this);
	}
	public static object GetStaticDefaultPropertyCalculator(ModelNode node)
	{
		return ((ModelClass)node).GetDefaultPropertyCalculator();
	}
	public string GetFriendlyKeyPropertyCalculator()
	{
		return ModelClassLogic.Get_FriendlyKeyProperty(this);
	}
	public static object GetStaticFriendlyKeyPropertyCalculator(ModelNode node)
	{
		return ((ModelClass)node).GetFriendlyKeyPropertyCalculator();
	}
	public string GetObjectCaptionFormatCalculator()
	{
		return ModelClassLogic.Get_ObjectCaptionFormat(this);
	}
	public static object GetStaticObjectCaptionFormatCalculator(ModelNode node)
	{
		return ((ModelClass)node).GetObjectCaptionFormatCalculator();
	}
	/// <summary>
	/// Resolves the key member name in two steps: first the class's own type metadata, then the
	/// base class chain. Example: a class whose TypeInfo has no KeyMember but whose BaseClass has
	/// KeyMember "Oid" skips the first branch, finds BaseClass not null and returns "Oid"; a root
	/// class with neither gives null.
	/// </summary>
	public string GetKeyPropertyCalculator()
	{
		// The left check must come first; && short-circuits so KeyMember is never read when
		// TypeInfo is null.
		if(this.TypeInfo != null && this.TypeInfo.KeyMember != null)
		{
			return this.TypeInfo.KeyMember.Name;
		}
		// A class with no base and no key member of its own ends the walk here with null, so
		// callers must handle a missing key.
		if(this.BaseClass == null)
		{
			return null;
		}
		// Reads the base's KeyProperty, not its TypeInfo, so an explicit KeyProperty set on the
		// base class wins over the base's own key member and flows down to this class.
		return this.BaseClass.KeyProperty;
	}
	public static object GetStaticKeyPropertyCalculator(ModelNode node)
	{
		return ((ModelClass)node).GetKeyPropertyCalculator();
	}
	public string GetImageNameCalculator()
	{
		return ModelClassLogic.Get_ImageName(this);
	}
	public static object GetStaticImageNameCalculator(ModelNode node)
	{
		return ((ModelClass)node).GetImageNameCalculator();
	}
	public string GetDefaultListViewImageCalculator()
	{
		return ModelClassLogic.Get_DefaultListViewImage(this);
	}
	public static object GetStaticDefaultListViewImageCalculator(ModelNode node)
	{
		return ((ModelClass)node).GetDefaultListViewImageCalculator();
	}
	public string GetDefaultDetailViewImageCalculator()
	{
		return ModelClassLogic.Get_DefaultDetailViewImage(this);
	}
	public static object GetStaticDefaultDetailViewImageCalculator(ModelNode node)
	{
		return ((ModelClass)node).GetDefaultDetailViewImageCalculator();
	}
	public bool GetDefaultListViewAllowEditCalculator()
	{
		return ModelClassLogic.Get_DefaultListViewAllowEdit(this);
	}
	public static object GetStaticDefaultListViewAllowEditCalculator(ModelNode node)
	{
		return ((ModelClass)node).GetDefaultListViewAllowEditCalculator();
	}
	public MasterDetailMode GetDefaultListViewMasterDetailModeCalculator()
	{
		return ModelClassLogic.Get_DefaultListViewMasterDetailMode(this);
	}
	public static object GetStaticDefaultListViewMasterDetailModeCalculator(ModelNode node)
	{
		return ((ModelClass)node).GetDefaultListViewMasterDetailModeCalculator();
	}
	public bool GetIsCreatableItemCalculator()
	{
		return ModelClassLogic.Get_IsCreatableItem(this);
	}
	public static object GetStaticIsCreatableItemCalculator(ModelNode node)
	{
		return ((ModelClass)node).GetIsCreatableItemCalculator();
	}
	/// <summary>
	/// The find panel default is computed by its own domain logic class, separate from the other
	/// list view defaults in ModelClassLogic.
	/// </summary>
	public bool GetDefaultListViewShowFindPanelCalculator()
	{
		return DefaultListViewShowFindPanelDomainLogic.Get_DefaultListViewShowFindPanel(this);
	}
	public static object GetStaticDefaultListViewShowFindPanelCalculator(ModelNode node)
	{
		return ((ModelClass)node).GetDefaultListViewShowFindPanelCalculator();
	}
	/// <summary>
	/// Reports visibility is decided by ModelClassReportsVisibilityLogic, which receives this whole
	/// node.
	/// </summary>
	public bool GetIsVisibleInReportsCalculator()
	{
		return ModelClassReportsVisibilityLogic.Get_IsVisibleInReports(this);
	}
	public static object GetStaticIsVisibleInReportsCalculator(ModelNode node)
	{
		return ((ModelClass)node).GetIsVisibleInReportsCalculator();
	}
	/// <summary>
	/// The auto filter row default comes from ModelClassShowAutoFilterRowDomainLogic, again with
	/// this node as input.
	/// </summary>
	public bool GetDefaultListViewShowAutoFilterRowCalculator()
	{
		return ModelClassShowAutoFilterRowDomainLogic.Get_DefaultListViewShowAutoFilterRow(this);
	}
	public static object GetStaticDefaultListViewShowAutoFilterRowCalculator(ModelNode node)
	{
		return ((ModelClass)node).GetDefaultListViewShowAutoFilterRowCalculator();
	}
	/// <summary>
	/// The new item row position is computed by its own domain logic class and returned as a
	/// NewItemRowPosition value.
	/// </summary>
	public NewItemRowPosition GetDefaultListViewNewItemRowPositionCalculator()
	{
		return DefaultListViewNewItemRowPositionDomainLogic.Get_DefaultListViewNewItemRowPosition(this);
	}
	public static object GetStaticDefaultListViewNewItemRowPositionCalculator(ModelNode node)
	{
		return ((ModelClass)node).GetDefaultListViewNewItemRowPositionCalculator();
	}
	/// <summary>
	/// IsNavigationItem and NavigationGroupName share ModelClassNavigationItemDomainLogic, so
	/// changes to that class affect both defaults together.
	/// </summary>
	public bool GetIsNavigationItemCalculator()
	{
		return ModelClassNavigationItemDomainLogic.Get_IsNavigationItem(this);
	}
	public static object GetStaticIsNavigationItemCalculator(ModelNode node)
	{
		return ((ModelClass)node).GetIsNavigationItemCalculator();
	}
	/// <summary>
	/// Returns the computed group name, which the NavigationGroupName getter pairs with its stored
	/// value under the same key.
	/// </summary>
	public string GetNavigationGroupNameCalculator()
	{
		return ModelClassNavigationItemDomainLogic.Get_NavigationGroupName(this);
	}
	public static object GetStaticNavigationGroupNameCalculator(ModelNode node)
	{
		return ((ModelClass)node).GetNavigationGroupNameCalculator();
	}
}
