namespace Work_From_Home_Planner {
    using System;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public class Work_From_Home_PlannerEntities : ObjectContext {
        #region Private Fields

        private ObjectQuery<Action> _Action;

        private ObjectQuery<BizOp> _BizOp;

        private ObjectQuery<BusinessPlan> _BusinessPlan;

        private ObjectQuery<Goal> _Goal;

        private ObjectQuery<Resource> _Resource;

        private ObjectQuery<Workbook> _Workbook;

        private ObjectQuery<WorkbookItem> _WorkbookItem;

        #endregion
        #region Constructors
        
        /// <summary>
        /// Initializes a new Work_From_Home_PlannerEntities object using the connection string found in the 'Work_From_Home_PlannerEntities' section of the application configuration file.
        /// </summary>
        public Work_From_Home_PlannerEntities() : 
                base("name=Work_From_Home_PlannerEntities", "Work_From_Home_PlannerEntities") {
        }
        
        /// <summary>
        /// Initialize a new Work_From_Home_PlannerEntities object.
        /// </summary>
        public Work_From_Home_PlannerEntities(string connectionString) : 
                base(connectionString, "Work_From_Home_PlannerEntities") {
        }
        
        /// <summary>
        /// Initialize a new Work_From_Home_PlannerEntities object.
        /// </summary>
        public Work_From_Home_PlannerEntities(EntityConnection connection) : 
                base(connection, "Work_From_Home_PlannerEntities") {
        }
        #endregion
        #region Public Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<Action> Action {
            get {
                if ((_Action == null)) {
                    _Action = base.CreateQuery<Action>("[Action]");
                }
                return _Action;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<BizOp> BizOp {
            get {
                if ((_BizOp == null)) {
                    _BizOp = base.CreateQuery<BizOp>("[BizOp]");
                }
                return _BizOp;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<BusinessPlan> BusinessPlan {
            get {
                if ((_BusinessPlan == null)) {
                    _BusinessPlan = base.CreateQuery<BusinessPlan>("[BusinessPlan]");
                }
                return _BusinessPlan;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<Goal> Goal {
            get {
                if ((_Goal == null)) {
                    _Goal = base.CreateQuery<Goal>("[Goal]");
                }
                return _Goal;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<Resource> Resource {
            get {
                if ((_Resource == null)) {
                    _Resource = base.CreateQuery<Resource>("[Resource]");
                }
                return _Resource;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<Workbook> Workbook {
            get {
                if ((_Workbook == null)) {
                    _Workbook = base.CreateQuery<Workbook>("[Workbook]");
                }
                return _Workbook;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<WorkbookItem> WorkbookItem {
            get {
                if ((_WorkbookItem == null)) {
                    _WorkbookItem = base.CreateQuery<WorkbookItem>("[WorkbookItem]");
                }
                return _WorkbookItem;
            }
        }
        #endregion
        #region AddTo Methods
        
        /// <summary>
        /// Deprecated Method for adding a new object to the Action EntitySet.
        /// </summary>
        public void AddToAction(Action action) {
            base.AddObject("Action", action);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the BizOp EntitySet.
        /// </summary>
        public void AddToBizOp(BizOp bizOp) {
            base.AddObject("BizOp", bizOp);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the BusinessPlan EntitySet.
        /// </summary>
        public void AddToBusinessPlan(BusinessPlan businessPlan) {
            base.AddObject("BusinessPlan", businessPlan);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the Goal EntitySet.
        /// </summary>
        public void AddToGoal(Goal goal) {
            base.AddObject("Goal", goal);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the Resource EntitySet.
        /// </summary>
        public void AddToResource(Resource resource) {
            base.AddObject("Resource", resource);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the Workbook EntitySet.
        /// </summary>
        public void AddToWorkbook(Workbook workbook) {
            base.AddObject("Workbook", workbook);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the WorkbookItem EntitySet.
        /// </summary>
        public void AddToWorkbookItem(WorkbookItem workbookItem) {
            base.AddObject("WorkbookItem", workbookItem);
        }
        #endregion
    }
}
