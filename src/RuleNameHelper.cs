/*
 * Supports parsing rule name expressions: it splits an expression into operands, tests tokens
 * against weekday and month name lists, checks integer text, and maps month codes to the numbers 1
 * through 12. The constructor fills the two static name lists, so IsMonthName and IsWeekdayName
 * depend on at least one instance having been constructed, and each new instance replaces both
 * lists. ParseMonth builds its code-to-index dictionary lazily on its first non-null call and
 * stores it in a static field of ItemIndexCache.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Intuit.Payroll.Rules.Util;

internal class RuleNameHelper
{
	public RuleNameHelper()
	{
		ArrayList weekdays = new ArrayList(7);
		weekdays.Add(Module.Decode("㐠", 8));
		weekdays.Add(Module.Decode("㐰", 8));
		weekdays.Add(Module.Decode("㐴", 8));
		weekdays.Add(Module.Decode("㐸", 8));
		weekdays.Add(Module.Decode("", 8));
		weekdays.Add(Module.Decode("㐣", 8));
		weekdays.Add(Module.Decode("㑅", 8));
		RuleNameHelper.weekdayNames = weekdays;
		ArrayList months = new ArrayList(12);
		months.Add(Module.Decode("", 8));
		months.Add(Module.Decode("㑌", 8));
		months.Add(Module.Decode("㑓", 8));
		months.Add(Module.Decode("㑗", 8));
		months.Add(Module.Decode("㑝", 8));
		months.Add(Module.Decode("㑥", 8));
		months.Add(Module.Decode("㑫", 8));
		months.Add(Module.Decode("㑯", 8));
		months.Add(Module.Decode("㑲", 8));
		months.Add(Module.Decode("㑶", 8));
		months.Add(Module.Decode("㑼", 8));
		months.Add(Module.Decode("㑿", 8));
		RuleNameHelper.monthNames = months;
	}

	/// <summary>
	/// '-' is checked before '+', so an expression that contains both is split only on '-'. For
	/// example, "a-b+c" gives "a" and "b+c". An expression with neither character comes back as a
	/// single-element array, and a null expression throws from IndexOf.
	/// </summary>
	public string[] SplitOperands(string expression)
	{
		string[] result;
		if (expression.IndexOf('-') > -1)
		{
			result = expression.Split(new char[]
			{
				'-'
			});
		}
		else if (expression.IndexOf('+') > -1)
		{
			result = expression.Split(new char[]
			{
				'+'
			});
		}
		else
		{
			result = new string[]
			{
				expression
			};
		}
		return result;
	}

	/// <summary>
	/// ArrayList.Contains compares with Equals, so the match is exact and case-sensitive.
	/// </summary>
	public bool IsMonthName(string name)
	{
		return RuleNameHelper.monthNames.Contains(name);
	}

	public bool IsWeekdayName(string name)
	{
		return RuleNameHelper.weekdayNames.Contains(name);
	}

	/// <summary>
	/// Any failure from int.Parse gives false. That covers null, non-numeric text and overflow, so
	/// "2147483648" gives false.
	/// </summary>
	public bool IsInteger(string value)
	{
		bool result;
		try
		{
			int.Parse(value);
			result = true;
		}
		catch (Exception ex)
		{
			Console.WriteLine(ex.Message);
			result = false;
		}
		return result;
	}

	public int ParseMonth(string code)
	{
		int index;
		if (code != null)
		{
			if (ItemIndexCache.ruleIndexesByName == null)
			{
				ItemIndexCache.ruleIndexesByName = new Dictionary<string, int>(12)
				{

					{
						Module.Decode("㐐", 3),
						0
					},

					{
						Module.Decode("㐞", 3),
						1
					},

					{
						Module.Decode("㐬", 3),
						2
					},

					{
						Module.Decode("㐺", 3),
						3
					},

					{
						Module.Decode("㑂", 3),
						4
					},

					{
						Module.Decode("㑊", 3),
						5
					},

					{
						Module.Decode("㑒", 3),
						6
					},

					{
						Module.Decode("㑚", 3),
						7
					},

					{
						Module.Decode("㑢", 3),
						8
					},

					{
						Module.Decode("㑪", 3),
						9
					},

					{
						Module.Decode("㑲", 3),
						10
					},

					{
						Module.Decode("㑺", 3),
						11
					}
				};
			}
			// The dictionary maps its 12 codes to the indexes 0 to 11, and the switch adds one to
			// the index, so index 0 yields 1 and index 11 yields 12.
			if (ItemIndexCache.ruleIndexesByName.TryGetValue(code, out index))
			{
				switch (index)
				{
				case 0:
					return 1;
				case 1:
					return 2;
				case 2:
					return 3;
				case 3:
					return 4;
				case 4:
					return 5;
				case 5:
					return 6;
				case 6:
					return 7;
				case 7:
					return 8;
				case 8:
					return 9;
				case 9:
					return 10;
				case 10:
					return 11;
				case 11:
					return 12;
				}
			}
		}
		// This is reached for a null code or for any code that is not in the dictionary. The code
		// is appended to the exception message.
		throw new PayrollRulesException(Module.Decode(" ", 3) + code);
	}

	private static ArrayList weekdayNames;

	private static ArrayList monthNames;
}
