/*
 * Lists the six JSON value kinds, numbered 0 to 5 in declaration order.
 */
using System;

namespace Boomlagoon.JSON
{
	public enum JSONValueType
	{
		/// <summary>
		/// String is 0, so an unassigned JSONValueType field reads as String rather than Null.
		/// </summary>
		String,
		Number,
		Object,
		Array,
		Boolean,
		Null
	}
}
