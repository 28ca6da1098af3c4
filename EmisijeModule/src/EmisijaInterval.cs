using System;

namespace EmisijeModule
{
	/// <summary>
	/// Length of the blocks that EmisijaStancer cuts the period into.
	/// </summary>
	public enum EmisijaInterval
	{
		OneHour,
		TwoHours,
		ThreeHours,
		SixHours,
		HalfDay,
		OneDay
	}
}
