/*
 * Serializable holder for a recurrence rule: a start date, a pattern type with a frequency, day
 * and month selectors, and an end rule chosen by endType that can use maxRecurrences or endDate.
 */
using System;
using System.Collections.Generic;

namespace Zalnorex.Database {
	[Serializable]
	public class RecurranceData {
		private DateTime startDate;
		private RecurrencePatternType pattern = RecurrencePatternType.None;
		private int frequency = 0;
		private RecurrenceDayType dayType;
		private DaysOfTheWeek daysOfWeek;
		private MonthsOfTheYear monthsOfYear;
		private RecurrenceRelativeDayType relativeDayType;
		/// <summary>
		/// The nullable day and month numbers start as null to mark them unset, distinct from any
		/// real number.
		/// </summary>
		private int? dayNumber = null;
		private int? monthNumber = null;
		private RecurrenceEndType endType = RecurrenceEndType.None;
		private int? maxRecurrences = null;
		private DateTime? endDate = null;

		public List<DateTime> GetRecurrences(DateTime start, DateTime end) {
			if (startDate < end) {
				return null;
			} else {

				switch (endType) {
					case RecurrenceEndType.EndDate:

						break;
					case RecurrenceEndType.InstanceCount:

						break;
					case RecurrenceEndType.None:

						break;
					default:

						break;
				}

				return null;
			}

		}
	}
}
