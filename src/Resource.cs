namespace Work_From_Home_Planner {
	public partial class Resource {
	}
}
