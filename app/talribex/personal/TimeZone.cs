using System;

namespace talribex.personal {
	/// <summary>
	/// Within talribex.personal this struct hides System.TimeZone; diffTime is stored unchecked.
	/// </summary>
	struct TimeZone {
		public readonly int diffTime;
		public readonly String Name;
		public TimeZone(String name, int diff, bool useDst) {
			this.Name = name;
			this.diffTime = diff;
		}
	}
}
