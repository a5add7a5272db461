/*
 * Base for a chain of schedule steps: each Apply gets an entry and a date by reference, and
 * ApplyNext passes both to the next step, stopping when none is set. GetHolidays finds a payment
 * template by id and loads the holiday list for its holiday group.
 */
using System;
using System.Collections;
using System.Globalization;
using Intuit.Payroll.Rules.Api;

internal abstract class RuleStep {
  protected static GregorianCalendar calendar = new GregorianCalendar();
  protected RuleStep next;

  public abstract void Apply(ScheduleEntry entry, ref DateTime date);

  protected void ApplyNext(ScheduleEntry entry, ref DateTime date) {
    if (this.next == null)
      return;
    this.next.Apply(entry, ref date);
  }

  protected static IList GetHolidays(string templateId) {
    IRulesPaymentTemplate template = RulesHost.GetInstance().GetRulesListFilter().GetPaymentTemplate(templateId);
    return RulesHost.GetInstance().GetListLookup().GetHolidayList(template.HolidayGroupID);
  }
}
