using System;

namespace PlayItems
{
	/// <summary>
	/// An item of a playout log. Named by 008's ImportView, which holds no member of it.
	/// </summary>
	public class PlayItem
	{
	}
}
