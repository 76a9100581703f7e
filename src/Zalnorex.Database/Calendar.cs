/*
 * Enumerations for recurring calendar entries: how a recurrence ends, which days and months it
 * covers, its pattern kind and relative day positions.
 */
using System;


namespace Zalnorex.Database {
	public enum RecurrenceEndType : int {
		None = 0,
		InstanceCount = 1,
		EndDate = 2
	}

	/// <summary>
	/// Each day is its own bit, so days combine with bitwise OR: Monday | Wednesday stores 2 + 8 =
	/// 10.
	/// </summary>
	[Flags]
	public enum DaysOfTheWeek : int {
		None = 0,
		Sunday = 1,
		Monday = 2,
		Tuesday = 4,
		Wednesday = 8,
		Thursday = 16,
		Friday = 32,
		Saturday = 64
	}

	/// <summary>
	/// Months are single bits too; January | December stores 1 + 2048 = 2049 in one int.
	/// </summary>
	[Flags]
	public enum MonthsOfTheYear : int {
		None = 0,
		January = 1,
		February = 2,
		March = 4,
		April = 8,
		May = 16,
		June = 32,
		July = 64,
		August = 128,
		September = 256,
		October = 512,
		November = 1024,
		December = 2048,

	}

	public enum RecurrencePatternType : int 
	{
		None = -1,
		Daily = 0,
		DailyWeekdays = 1,
		Weekly = 10,
		MonthlySpecificDay = 20,
		MonthlyRelativeDay = 21,
		YearlySpecificDay = 30,
		YearlyRelativeDay = 31
	}

	public enum RecurrenceRelativeDayType : int 
	{
		First = 0,
		Second = 2,
		Third = 3,
		Fourth = 4,
		Last = 30
	}

	public enum RecurrenceDayType : int 
	{
		Day = 0,
		Weekday = 1,
		WeekendDay = 2,
		Sunday = 3,
		Monday = 4,
		Tuesday = 5,
		Wednesday = 6,
		Thursday = 7,
		Friday = 8,
		Saturday = 9
	}
}
