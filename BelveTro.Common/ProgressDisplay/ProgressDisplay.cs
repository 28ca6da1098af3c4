using System.ComponentModel;

namespace ProgressDisplay
{
	/// <summary>
	/// Progress display component of the main window.
	/// </summary>
	public class ProgressDisplay : Component
	{
		public ProgressDisplay(IContainer container)
		{
			container.Add(this);
		}
	}
}
