/*
 * Entity Framework object-layer classes, each mapping one entity type in the "Model" namespace to
 * a CLR class with a Guid key, required string, integer or decimal fields, and optional byte-array
 * or string fields. Every scalar setter wraps its write in ReportPropertyChanging and
 * ReportPropertyChanged, so the change tracker of whatever context holds the entity records the
 * old and new values. Each value also passes through StructuralObject.SetValidValue, which throws
 * for null in fields marked non-nullable. The static Create methods fill only the required fields.
 * The assembly-level relationship attribute declares the one-to-many Workbook-to-WorkbookItem link
 * that WorkbookItem's navigation properties look up by name.
 */
using System.Data.Metadata.Edm;
using System.Data.Objects.DataClasses;

[assembly: EdmSchemaAttribute()]
[assembly: EdmRelationshipAttribute("Model", "FK_WorkbookItem_0", "Workbook", RelationshipMultiplicity.One, typeof(Work_From_Home_Planner.Workbook), "WorkbookItem", RelationshipMultiplicity.Many, typeof(Work_From_Home_Planner.WorkbookItem))]

namespace Work_From_Home_Planner
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Model", Name="Action")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Action : EntityObject
    {
        /// <summary>
        /// Create a new Action object.
        /// </summary>
        /// <param name="actionID">Initial value of the ActionID property.</param>
        /// <param name="actionName">Initial value of the ActionName property.</param>
        /// <param name="category">Initial value of the Category property.</param>
        public static Action CreateAction(global::System.Guid actionID, global::System.String actionName, global::System.String category)
        {
            // The key is used exactly as given, because nothing here generates a Guid. Two actions
            // created with the same ID are accepted by this method, but Entity Framework rejects
            // the second when both are added to one context. The object returned is detached until
            // it is added to a context.
            Action action = new Action();
            action.ActionID = actionID;
            action.ActionName = actionName;
            action.Category = category;
            return action;
        }

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid ActionID
        {
            // A new Action made with the parameterless constructor instead of CreateAction holds
            // the default Guid here until the key is set.
            get
            {
                return _ActionID;
            }
            set
            {
                // Changing must be reported before the field is written and Changed after it, so
                // the tracker can capture the original value. For a key property, Entity Framework
                // refuses the change once the entity is tracked in any state other than Added.
                this.ReportPropertyChanging("ActionID");
                // A Guid cannot be null, so SetValidValue has nothing to reject and the value is
                // stored as passed.
                _ActionID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ActionID");
            }
        }
        private global::System.Guid _ActionID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String ActionName
        {
            get
            {
                // The field is returned directly. On an Action made without CreateAction, this is
                // null until a name is assigned.
                return _ActionName;
            }
            set
            {
                this.ReportPropertyChanging("ActionName");
                // The false argument marks the field as non-nullable. A null name throws at this
                // point, after Changing has already been reported, so Changed is never raised and
                // the old name stays. An empty string passes, because only null is checked.
                _ActionName = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("ActionName");
            }
        }
        private global::System.String _ActionName;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Category
        {
            get
            {
                return _Category;
            }
            set
            {
                this.ReportPropertyChanging("Category");
                // The same null rule applies as for ActionName. Category is free text, and no list
                // of allowed values is enforced here.
                _Category = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Category");
            }
        }
        private global::System.String _Category;
    
        #endregion

    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Model", Name="BizOp")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class BizOp : EntityObject
    {
        /// <summary>
        /// Create a new BizOp object.
        /// </summary>
        /// <param name="bizOpID">Initial value of the BizOpID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="uRL">Initial value of the URL property.</param>
        public static BizOp CreateBizOp(global::System.Guid bizOpID, global::System.String name, global::System.String uRL)
        {
            // Name and URL must both be non-null, or their setters throw before any object is
            // returned. Notes and Icon accept null, so the factory leaves them null.
            BizOp bizOp = new BizOp();
            bizOp.BizOpID = bizOpID;
            bizOp.Name = name;
            bizOp.URL = uRL;
            return bizOp;
        }

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid BizOpID
        {
            get
            {
                return _BizOpID;
            }
            set
            {
                this.ReportPropertyChanging("BizOpID");
                // BizOpID is the entity key, so after the entity is attached it may change only
                // while the entity is still in the Added state.
                _BizOpID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("BizOpID");
            }
        }
        private global::System.Guid _BizOpID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                this.ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String URL
        {
            get
            {
                return _URL;
            }
            set
            {
                this.ReportPropertyChanging("URL");
                // URL is checked only for null. No format check is made, so any string, including
                // a relative path or an empty string, is stored.
                _URL = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("URL");
            }
        }
        private global::System.String _URL;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Byte[] Notes
        {
            get
            {
                // Unlike the string getters, the byte-array getters read through
                // StructuralObject.GetValidValue instead of returning the field directly.
                return StructuralObject.GetValidValue(_Notes);
            }
            set
            {
                this.ReportPropertyChanging("Notes");
                // The true argument allows null, so clearing the notes stores null instead of
                // throwing.
                _Notes = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Notes");
            }
        }
        private global::System.Byte[] _Notes;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Byte[] Icon
        {
            get
            {
                return StructuralObject.GetValidValue(_Icon);
            }
            set
            {
                this.ReportPropertyChanging("Icon");
                // Icon follows the same nullable byte-array rule as Notes: null is accepted and
                // recorded as a change.
                _Icon = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Icon");
            }
        }
        private global::System.Byte[] _Icon;

        #endregion

    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Model", Name="BusinessPlan")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class BusinessPlan : EntityObject
    {
        /// <summary>
        /// Create a new BusinessPlan object.
        /// </summary>
        /// <param name="sectionID">Initial value of the SectionID property.</param>
        /// <param name="sectionTitle">Initial value of the SectionTitle property.</param>
        /// <param name="order">Initial value of the Order property.</param>
        public static BusinessPlan CreateBusinessPlan(global::System.Guid sectionID, global::System.String sectionTitle, global::System.Int32 order)
        {
            // Order is a plain int with no range or uniqueness check. Two sections may share an
            // Order value, and negative numbers are accepted. SectionText is optional, so the
            // factory leaves it null.
            BusinessPlan businessPlan = new BusinessPlan();
            businessPlan.SectionID = sectionID;
            businessPlan.SectionTitle = sectionTitle;
            businessPlan.Order = order;
            return businessPlan;
        }
        
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid SectionID
        {
            get
            {
                return _SectionID;
            }
            set
            {
                this.ReportPropertyChanging("SectionID");
                // SectionID is the key for a section. Like the other keys, it cannot change once
                // the entity is tracked in a state other than Added.
                _SectionID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SectionID");
            }
        }
        private global::System.Guid _SectionID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String SectionTitle
        {
            get
            {
                return _SectionTitle;
            }
            set
            {
                this.ReportPropertyChanging("SectionTitle");
                _SectionTitle = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("SectionTitle");
            }
        }
        private global::System.String _SectionTitle;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Byte[] SectionText
        {
            get
            {
                // The section body is stored as bytes, not as a string, and is read back through
                // GetValidValue in the same way as the other byte-array fields.
                return StructuralObject.GetValidValue(_SectionText);
            }
            set
            {
                this.ReportPropertyChanging("SectionText");
                // A null body is allowed, so a section can exist with only a title and an order.
                _SectionText = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("SectionText");
            }
        }
        private global::System.Byte[] _SectionText;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Order
        {
            get
            {
                return _Order;
            }
            set
            {
                this.ReportPropertyChanging("Order");
                // An Int32 has no null to reject, so any value, including zero and negatives, is
                // stored and reported as a change.
                _Order = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Order");
            }
        }
        private global::System.Int32 _Order;
        #endregion

    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Model", Name="Goal")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Goal : EntityObject
    {
        /// <summary>
        /// Create a new Goal object.
        /// </summary>
        /// <param name="goalID">Initial value of the GoalID property.</param>
        /// <param name="goalTitle">Initial value of the GoalTitle property.</param>
        public static Goal CreateGoal(global::System.Guid goalID, global::System.String goalTitle)
        {
            // Goal has only these two properties, so this factory sets every field of the entity.
            Goal goal = new Goal();
            goal.GoalID = goalID;
            goal.GoalTitle = goalTitle;
            return goal;
        }
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid GoalID
        {
            get
            {
                return _GoalID;
            }
            set
            {
                this.ReportPropertyChanging("GoalID");
                _GoalID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("GoalID");
            }
        }
        private global::System.Guid _GoalID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String GoalTitle
        {
            get
            {
                return _GoalTitle;
            }
            set
            {
                this.ReportPropertyChanging("GoalTitle");
                // The title is required: a null value throws, and an empty string is accepted.
                _GoalTitle = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("GoalTitle");
            }
        }
        private global::System.String _GoalTitle;
        #endregion

    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Model", Name="Resource")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Resource : EntityObject
    {
        /// <summary>
        /// Create a new Resource object.
        /// </summary>
        /// <param name="resourceID">Initial value of the ResourceID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="category">Initial value of the Category property.</param>
        /// <param name="uRL">Initial value of the URL property.</param>
        public static Resource CreateResource(global::System.Guid resourceID, global::System.String name, global::System.String category, global::System.String uRL)
        {
            // Resource has four required values, one more than BizOp because of Category. Notes
            // and Icon stay null until they are set.
            Resource resource = new Resource();
            resource.ResourceID = resourceID;
            resource.Name = name;
            resource.Category = category;
            resource.URL = uRL;
            return resource;
        }

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid ResourceID
        {
            get
            {
                return _ResourceID;
            }
            set
            {
                this.ReportPropertyChanging("ResourceID");
                // ResourceID is the entity key. Changing it on an attached entity that is not in
                // the Added state throws from the change report before the field is written.
                _ResourceID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ResourceID");
            }
        }
        private global::System.Guid _ResourceID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                this.ReportPropertyChanging("Name");
                // A null name throws here after Changing has been reported. The previous name is
                // kept, and no Changed notification follows.
                _Name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Category
        {
            get
            {
                return _Category;
            }
            set
            {
                this.ReportPropertyChanging("Category");
                // Category is required on Resource, unlike on BizOp, which has no category field
                // at all.
                _Category = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Category");
            }
        }
        private global::System.String _Category;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String URL
        {
            get
            {
                return _URL;
            }
            set
            {
                this.ReportPropertyChanging("URL");
                // As with BizOp.URL, only null is rejected here, and the string's content is not
                // checked.
                _URL = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("URL");
            }
        }
        private global::System.String _URL;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Byte[] Notes
        {
            get
            {
                // Returns the notes bytes through GetValidValue and yields null when no notes are
                // stored.
                return StructuralObject.GetValidValue(_Notes);
            }
            set
            {
                this.ReportPropertyChanging("Notes");
                // Null is accepted, so notes can be cleared.
                _Notes = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Notes");
            }
        }
        private global::System.Byte[] _Notes;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Byte[] Icon
        {
            get
            {
                return StructuralObject.GetValidValue(_Icon);
            }
            set
            {
                this.ReportPropertyChanging("Icon");
                // A null icon is allowed, and assigning one is still reported as a property
                // change.
                _Icon = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Icon");
            }
        }
        private global::System.Byte[] _Icon;

        #endregion

    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Model", Name="WorkbookItem")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class WorkbookItem : EntityObject
    {
        /// <summary>
        /// Create a new WorkbookItem object.
        /// </summary>
        /// <param name="workbookItemID">Initial value of the WorkbookItemID property.</param>
        /// <param name="itemName">Initial value of the ItemName property.</param>
        /// <param name="itemType">Initial value of the ItemType property.</param>
        /// <param name="itemValue">Initial value of the ItemValue property.</param>
        /// <param name="category">Initial value of the Category property.</param>
        public static WorkbookItem CreateWorkbookItem(global::System.Guid workbookItemID, global::System.String itemName, global::System.String itemType, global::System.Decimal itemValue, global::System.String category)
        {
            // The factory does not set the Workbook relationship. The item has no owning workbook
            // until Workbook or WorkbookReference is assigned, even though the assembly-level
            // relationship declares exactly one Workbook for each item.
            WorkbookItem workbookItem = new WorkbookItem();
            workbookItem.WorkbookItemID = workbookItemID;
            workbookItem.ItemName = itemName;
            workbookItem.ItemType = itemType;
            workbookItem.ItemValue = itemValue;
            workbookItem.Category = category;
            return workbookItem;
        }

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid WorkbookItemID
        {
            get
            {
                return _WorkbookItemID;
            }
            set
            {
                this.ReportPropertyChanging("WorkbookItemID");
                // WorkbookItemID is the entity key. Once the item is tracked in a state other than
                // Added, it cannot be changed.
                _WorkbookItemID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("WorkbookItemID");
            }
        }
        private global::System.Guid _WorkbookItemID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String ItemName
        {
            get
            {
                return _ItemName;
            }
            set
            {
                this.ReportPropertyChanging("ItemName");
                // ItemName is required, so assigning null throws a ConstraintException and the old
                // value is kept.
                _ItemName = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("ItemName");
            }
        }
        private global::System.String _ItemName;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String ItemType
        {
            get
            {
                return _ItemType;
            }
            set
            {
                this.ReportPropertyChanging("ItemType");
                // ItemType is free text with no allowed-value check here. For example, the
                // converter in this program hides an item whose type is exactly "=".
                _ItemType = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("ItemType");
            }
        }
        private global::System.String _ItemType;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal ItemValue
        {
            get
            {
                return _ItemValue;
            }
            set
            {
                this.ReportPropertyChanging("ItemValue");
                // ItemValue is a non-nullable decimal. An item built with the parameterless
                // constructor holds 0 here, not null, until a value is set.
                _ItemValue = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ItemValue");
            }
        }
        private global::System.Decimal _ItemValue;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Category
        {
            get
            {
                return _Category;
            }
            set
            {
                this.ReportPropertyChanging("Category");
                // Category is mandatory, but AppliesToCategory below may be null, so an item can
                // have a category without naming another one it applies to.
                _Category = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Category");
            }
        }
        private global::System.String _Category;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String AppliesToCategory
        {
            get
            {
                return _AppliesToCategory;
            }
            set
            {
                this.ReportPropertyChanging("AppliesToCategory");
                // The true argument allows null, so this is the one optional string on the item.
                _AppliesToCategory = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("AppliesToCategory");
            }
        }
        private global::System.String _AppliesToCategory;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_WorkbookItem_0", "Workbook")]
        public Workbook Workbook
        {
            get
            {
                // Looks up the reference by the relationship name qualified with the Model
                // namespace and by the Workbook end role. Value is null while no Workbook is
                // attached or loaded for this item.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Workbook>("Model.FK_WorkbookItem_0", "Workbook").Value;
            }
            // Assigning a workbook sets the reference's Value, and the relationship manager keeps
            // the opposite end in step. Assigning null removes the item from its current workbook.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Workbook>("Model.FK_WorkbookItem_0", "Workbook").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Workbook> WorkbookReference
        {
            get
            {
                // Returns the EntityReference itself, not its Value, which gives callers Load and
                // IsLoaded for loading the owning Workbook explicitly.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Workbook>("Model.FK_WorkbookItem_0", "Workbook");
            }
            set
            {
                // A null assignment is ignored and the existing reference object is kept. A
                // non-null reference is bound through InitializeRelatedReference, which lets a
                // deserialized WorkbookReference be attached to this item.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Workbook>("Model.FK_WorkbookItem_0", "Workbook", value);
                }
            }
        }

        #endregion


    }

    #endregion
}
