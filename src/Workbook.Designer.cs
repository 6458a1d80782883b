namespace Work_From_Home_Planner {
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    

    
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Model", Name="Workbook")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Workbook : EntityObject {
        #region Factory Method
        
        /// <summary>
        /// Create a new Workbook object.
        /// </summary>
        /// <param name="workbookID">Initial value of the WorkbookID property.</param>
        /// <param name="workbookName">Initial value of the WorkbookName property.</param>
        /// <param name="workbookDescription">Initial value of the WorkbookDescription property.</param>
        /// <param name="resultName">Initial value of the ResultName property.</param>
        public static Workbook CreateWorkbook(global::System.Guid workbookID, global::System.String workbookName, global::System.String workbookDescription, global::System.String resultName) {
            Workbook workbook = new Workbook();
            workbook.WorkbookID = workbookID;
            workbook.WorkbookName = workbookName;
            workbook.WorkbookDescription = workbookDescription;
            workbook.ResultName = resultName;
            return workbook;
        }
        #endregion
        #region Primitive Properties
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid WorkbookID {
            get {
                return _WorkbookID;
            }
            set {
                this.ReportPropertyChanging("WorkbookID");
                this._WorkbookID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("WorkbookID");
            }
        }
        private global::System.Guid _WorkbookID;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String WorkbookName {
            get {
                return _WorkbookName;
            }
            set {
                this.ReportPropertyChanging("WorkbookName");
                this._WorkbookName = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("WorkbookName");
            }
        }
        private global::System.String _WorkbookName;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String WorkbookDescription {
            get {
                return _WorkbookDescription;
            }
            set {
                this.ReportPropertyChanging("WorkbookDescription");
                this._WorkbookDescription = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("WorkbookDescription");
            }
        }
        private global::System.String _WorkbookDescription;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String ResultName {
            get {
                return _ResultName;
            }
            set {
                this.ReportPropertyChanging("ResultName");
                this._ResultName = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("ResultName");
            }
        }
        private global::System.String _ResultName;

        #endregion



        #region Navigation Properties
        
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_WorkbookItem_0", "WorkbookItem")]
        public EntityCollection<WorkbookItem> WorkbookItem {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<WorkbookItem>("Model.FK_WorkbookItem_0", "WorkbookItem");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<WorkbookItem>("Model.FK_WorkbookItem_0", "WorkbookItem", value);
                }
            }
        }

        #endregion
    }
}
