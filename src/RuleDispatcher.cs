/*
 * Runs a FileStamp through a fixed list of date handlers built once in the static constructor.
 * Each handler is applied in the order added to one shared DateFieldRequest, whose summary is then
 * returned.
 */
using System.Collections;
using Intuit.Payroll.Rules.Util;

internal class RuleDispatcher {
  private static ArrayList handlers;
  private static Timer timer;

  static RuleDispatcher() {
    RuleDispatcher.timer = new Timer();
    RuleDispatcher.handlers = new ArrayList();
    RuleDispatcher.handlers.Add(new WeekDateParser());
    RuleDispatcher.handlers.Add(new ValidationHandler());
    RuleDispatcher.handlers.Add(new DueDateCalculator());
  }

  public static DateSummary Dispatch(FileStamp stamp) {
    DateFieldRequest request = new DateFieldRequest(stamp);
    foreach (object handler in RuleDispatcher.handlers) {
      ((DateParserBase)handler).Apply(request);
    }

    return request.GetSummary();
  }
}
