using System.Windows;

namespace Work_From_Home_Planner {
	/// <summary>
	/// Interaction logic for App.xaml
	/// </summary>
	public partial class App : Application {
	}
}
