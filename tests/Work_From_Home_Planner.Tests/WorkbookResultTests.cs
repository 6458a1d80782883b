/*
 * Checks that a workbook shows its result value as currency text, replaced by any error until the
 * error is emptied.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using Xunit;

namespace Work_From_Home_Planner.Tests {
	public class WorkbookResultTests {
		[Fact]
		public void ResultTextShowsTheValueAsCurrencyUnlessAnErrorReplacesIt() {
			var culture = Thread.CurrentThread.CurrentCulture;
			// Fixing en-US makes 1234.5 format as "$1,234.50" on any machine; finally restores the
			// caller's culture.
			Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
			try {
				var workbook = new Workbook();
				var changed = new List<string>();
				workbook.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);

				workbook.ResultValue = 1234.5M;
				Assert.Equal("$1,234.50", workbook.ResultText);

				workbook.ResultError = "Divide By Zero!";
				Assert.Equal("Divide By Zero!", workbook.ResultText);

				workbook.ResultError = "";
				Assert.Equal("$1,234.50", workbook.ResultText);
				// Each of the three assignments raised exactly one ResultText change.
				Assert.Equal(new[] { "ResultText", "ResultText", "ResultText" }, changed);
			}
			finally {
				Thread.CurrentThread.CurrentCulture = culture;
			}
		}
	}
}
