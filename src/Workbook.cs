/*
 * Adds in-memory result fields to the entity. Each setter raises change notification for
 * ResultText, which shows ResultError when it is set and otherwise ResultValue as currency.
 */
namespace Work_From_Home_Planner {

	public partial class Workbook {
		/// <summary>
		/// Helper members not managed by the object data context
		/// </summary>
		public decimal ResultValue {
			get {
				return _resultValue;
			}
			set {
				_resultValue = value;
				this.OnPropertyChanged("ResultText");
			}
		}
		public string ResultError {
			get {
				return _resultError;
			}
			set {
				_resultError = value;
				this.OnPropertyChanged("ResultText");
			}
		}
		public string ResultText {
			get {
				string result = ResultError;
				if (string.IsNullOrEmpty(ResultError)) {
					// With en-US culture, 12.5 is formatted as "$12.50".
					result = ResultValue.ToString("C");
				}
				return result;
			}
		}

		// Members
		private decimal _resultValue;
		private string _resultError;
	}
}
