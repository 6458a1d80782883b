using System.Diagnostics;
using System.Windows;

namespace Work_From_Home_Planner {
	public partial class MailingListDialog : Window {
		
		// Constructor
		public MailingListDialog() {
			InitializeComponent();
		}

		// Event Handlers
		private void OnJoinClick(object sender, RoutedEventArgs e) {
			// The sign-up form is on the program's site; the program sends nothing itself.
			Process.Start("http://www.product-site.example");
			DialogResult = true;
		}
	}
}
