using System;
using System.ComponentModel;
using Infragistics.Win.UltraWinToolbars;

namespace Modules
{
	/// <summary>
	/// Joins a module form to the shell: the shell shows the form's Tools in its command bar,
	/// hands their clicks back through RaiseToolClicked and tells the form of a company change.
	/// </summary>
	public class ModuleController : Component
	{
		public delegate void OnToolClicked(ToolClickEventArgs e);
		public delegate void OnCompanyChanged(int CompanyID);

		public event OnToolClicked ToolClicked;
		public event OnCompanyChanged CompanyChangedEvent;

		UltraToolbarsManager _tools;

		public ModuleController()
		{
		}

		public ModuleController(IContainer container)
		{
			container.Add(this);
		}

		public UltraToolbarsManager Tools
		{
			get { return _tools; }
			set { _tools = value; }
		}

		public void RaiseToolClicked(ToolClickEventArgs e)
		{
			if (ToolClicked != null)
				ToolClicked(e);
		}

		public void RaiseCompanyChanged(int CompanyID)
		{
			if (CompanyChangedEvent != null)
				CompanyChangedEvent(CompanyID);
		}
	}
}
