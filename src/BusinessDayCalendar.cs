/*
 * Static weekend and business-day arithmetic on DateTime values, keeping no state. RollDate moves
 * a Saturday or Sunday to the nearest Friday or Monday, and IsHoliday matches a date against an
 * IList of IAgencyHoliday. ResolveRolledDate steps past runs of holidays and weekends, and the
 * AddBusinessDays methods use it on each step, while AddWorkdays skips weekends only.
 */
using System;
using System.Collections;
using Intuit.Payroll.Rules.Api;

internal class BusinessDayCalendar {
  public static bool IsWeekend(DateTime date) {
    if (date.DayOfWeek != DayOfWeek.Saturday) return date.DayOfWeek == DayOfWeek.Sunday;
    return true;
  }

  public static bool IsWeekday(DateTime date) {
    if (date.DayOfWeek != DayOfWeek.Saturday)
      return date.DayOfWeek != DayOfWeek.Sunday;
    return false;
  }

  /// <summary>
  /// Weekdays and the None policy come back unchanged. A Sunday moves forward one day or back two,
  /// and a Saturday forward two or back one, so each lands on Monday or Friday. Any other primary
  /// policy on a weekend throws ArgumentOutOfRangeException.
  /// </summary>
  public static DateTime RollDate(
      DateTime date,
      RollingRule rule) {
    if (rule.PrimaryPolicy == DateRollingPolicy.None)
      return date;
    if (!BusinessDayCalendar.IsWeekend(date))
      return date;
    string paramName = "rule";
    DayOfWeek dayOfWeek = date.DayOfWeek;
    if (dayOfWeek == DayOfWeek.Sunday) {
      if (rule.PrimaryPolicy == DateRollingPolicy.Forward)
        return date.AddDays(1.0);
      if (rule.PrimaryPolicy == DateRollingPolicy.Backward)
        return date.AddDays(-2.0);
    } else if (dayOfWeek == DayOfWeek.Saturday) {
      if (rule.PrimaryPolicy == DateRollingPolicy.Forward)
        return date.AddDays(2.0);
      if (rule.PrimaryPolicy == DateRollingPolicy.Backward)
        return date.AddDays(-1.0);
    }
    throw new ArgumentOutOfRangeException(paramName, paramName);
  }

  public static bool IsBusinessDay(
      DateTime date,
      IList holidays) {
    if (date.DayOfWeek == DayOfWeek.Saturday || date.DayOfWeek == DayOfWeek.Sunday)
      return false;
    return !BusinessDayCalendar.IsHoliday(date, holidays);
  }

  /// <summary>
  /// Holidays are ignored here. Each iteration advances a day and rolls a weekend forward, so
  /// Friday plus 1 gives Saturday, then Monday. A zero or negative count returns start unchanged,
  /// even on a weekend.
  /// </summary>
  public static DateTime AddWorkdays(DateTime start, int days) {
    DateTime date = start;
    RollingRule rule = new RollingRule();
    rule.PrimaryPolicy = DateRollingPolicy.Forward;
    for (int index = 0; index < days; ++index) {
      date = date.AddDays(1.0);
      date = BusinessDayCalendar.RollDate(date, rule);
    }
    return date;
  }

  /// <summary>
  /// Each iteration counts one business day: step a day, roll a weekend forward, then skip any run
  /// of holidays. From Friday with 1 day and Monday a holiday, this gives Saturday, then Monday,
  /// then Tuesday. The start date itself is never checked.
  /// </summary>
  public static DateTime AddBusinessDaysForward(DateTime start, int days, IList holidays) {
    DateTime date = start;
    RollingRule rule = new RollingRule();
    rule.PrimaryPolicy = DateRollingPolicy.Forward;
    rule.SecondaryPolicy = DateRollingPolicy.Forward;
    int num = 0;
    while (num < days) {
      date = date.AddDays(1.0);
      if (BusinessDayCalendar.IsWeekend(date))
        date = BusinessDayCalendar.RollDate(date, rule);
      if (BusinessDayCalendar.IsHoliday(date, holidays))
        date = BusinessDayCalendar.ResolveRolledDate(date, holidays, rule);
      ++num;
    }
    return date;
  }

  /// <summary>
  /// Same as the forward method in reverse: from Monday with 1 day and Friday a holiday, this gives
  /// Sunday, then Friday, then Thursday.
  /// </summary>
  public static DateTime AddBusinessDaysBackward(DateTime start, int days, IList holidays) {
    DateTime date = start;
    RollingRule rule = new RollingRule();
    rule.PrimaryPolicy = DateRollingPolicy.Backward;
    rule.SecondaryPolicy = DateRollingPolicy.Backward;
    int num = 0;
    while (num < days) {
      date = date.AddDays(-1.0);
      if (BusinessDayCalendar.IsWeekend(date))
        date = BusinessDayCalendar.RollDate(date, rule);
      if (BusinessDayCalendar.IsHoliday(date, holidays))
        date = BusinessDayCalendar.ResolveRolledDate(date, holidays, rule);
      ++num;
    }
    return date;
  }

  /// <summary>
  /// A match needs equal DateTime values, time of day included, and each element is cast to
  /// IAgencyHoliday.
  /// </summary>
  public static bool IsHoliday(DateTime date, IList holidays) {
    foreach (IAgencyHoliday agencyHoliday in holidays) {
      DateTime holidayDate = agencyHoliday.HolidayDate;
      if (holidayDate.CompareTo(date) == 0)
        return true;
    }
    return false;
  }

  /// <summary>
  /// Steps one day at a time in the secondary direction until the date is not a holiday, rolling
  /// any weekend it lands on. That roll uses the primary policy, so both callers set the two
  /// policies alike. Going forward from a holiday Thursday with Friday also a holiday gives Friday,
  /// then Saturday rolled to Monday. A roll that lands back on start throws ApplicationException.
  /// </summary>
  public static DateTime ResolveRolledDate(
      DateTime start,
      IList holidays,
      RollingRule rule) {
    DateTime dateTime = start;
    if (rule.SecondaryPolicy == DateRollingPolicy.None)
      return dateTime;
    do {
      DateRollingPolicy dateRollingPolicy = rule.SecondaryPolicy;
      switch (dateRollingPolicy) {
        case DateRollingPolicy.Forward:
          dateTime = dateTime.AddDays(1.0);
          if (BusinessDayCalendar.IsWeekend(dateTime)) {
            dateTime = BusinessDayCalendar.RollDate(dateTime, rule);
            if (dateTime == start)
              throw new ApplicationException("2374");
          }
          break;
        case DateRollingPolicy.Backward:
          dateTime = dateTime.AddDays(-1.0);
          if (BusinessDayCalendar.IsWeekend(dateTime)) {
            dateTime = BusinessDayCalendar.RollDate(dateTime, rule);
            if (dateTime == start)
              throw new ApplicationException("2374");
          }
          break;
      }
    } while (BusinessDayCalendar.IsHoliday(dateTime, holidays));
    return dateTime;
  }
}
