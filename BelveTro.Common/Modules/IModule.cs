using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;

namespace Modules
{
	/// <summary>
	/// A module of the program. The shell finds every class that implements it in the
	/// assemblies beside the program, shows its main form and copies its main menu.
	/// </summary>
	public interface IModule
	{
		Form CreateMainForm();
		string ModuleName { get; }
		bool InitModule(ModuleInitParams InitParams);
		bool HasMainForm { get; }
		PopupMenuTool MainMenu { get; }
		ModuleController Controller { get; }
		Image CommandImage { get; }
		Image CommandImageSmall { get; }
	}

	/// <summary>
	/// Parameters handed to a module when it is loaded.
	/// </summary>
	public class ModuleInitParams
	{
	}

	/// <summary>
	/// Permission key the user must hold for the module to be loaded.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class ModuleKeyAttribute : Attribute
	{
		public readonly string Key;
		public ModuleKeyAttribute(string Key)
		{
			this.Key = Key;
		}
	}

	/// <summary>
	/// Name of a module that does not override ModuleName.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class ModuleNameAttribute : Attribute
	{
		public readonly string Name;
		public ModuleNameAttribute(string Name)
		{
			this.Name = Name;
		}
	}

	/// <summary>
	/// Manifest resource names of the module's large and small command images.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class ModuleImagesAttribute : Attribute
	{
		public readonly string Large;
		public readonly string Small;
		public ModuleImagesAttribute(string Large, string Small)
		{
			this.Large = Large;
			this.Small = Small;
		}
	}
}
