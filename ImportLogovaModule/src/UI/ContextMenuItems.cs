using System;
using Infragistics.Win.UltraWinToolbars;

namespace ImportLogovaModule.UI
{
	/// <summary>
	/// Fills the "Prebaci u..." menu with a tool per play item type; the tool's Tag is the code.
	/// </summary>
	public class ContextMenuItems
	{
		public static void AddMenuItems(PlayItemTypes.Types Types, UltraToolbarsManager Manager)
		{
			PopupMenuTool prebaci = (PopupMenuTool)Manager.Tools["prebaci"];
			foreach (PlayItemTypes.Types.Item item in Types.Items)
			{
				ButtonTool tool = new ButtonTool("prebaci_" + item.Code);
				tool.SharedProps.Caption = item.Text;
				tool.SharedProps.Tag = item.Code;
				tool.SharedProps.AppearancesSmall.Appearance.Image = item.Image;
				Manager.Tools.Add(tool);
				prebaci.Tools.AddTool(tool.Key);
			}
		}
	}
}
