/*
 * Extension helpers: a whitespace check that forwards to string.IsNullOrWhiteSpace, and one that
 * packs a date into a year-month-day integer, so year*10000 + month*100 + day.
 */
using System;

public static class StringExtensions
{
	public static bool IsNullOrWhiteSpace(this string value)
	{
		return string.IsNullOrWhiteSpace(value);
	}

	public static int ToYMD(this DateTime date)
	{
		return date.Year * 10000 + date.Month * 100 + date.Day;
	}
}
