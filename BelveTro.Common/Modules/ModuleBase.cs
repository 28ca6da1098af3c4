/*
 * Base for modules. The constructor reads the concrete type's ModuleImages attribute and loads
 * both images, and ModuleName falls back from the ModuleName attribute to the type name.
 * Subclasses supply the main form, initialisation, menu and controller.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;

namespace Modules
{
	/// <summary>
	/// Base of the module classes. Name and images come from the ModuleName and ModuleImages
	/// attributes unless the module overrides them.
	/// </summary>
	public abstract class ModuleBase : IModule
	{
		Image _commandImage;
		Image _commandImageSmall;

		public ModuleBase()
		{
			ModuleImagesAttribute images = (ModuleImagesAttribute)Attribute.GetCustomAttribute(GetType(), typeof(ModuleImagesAttribute));
			if (images != null)
			{
				_commandImage = LoadImage(images.Large);
				_commandImageSmall = LoadImage(images.Small);
			}
		}

		Image LoadImage(string ResourceName)
		{
			// GetType() is the derived module's type, so resource names are looked up in the
			// module's own assembly. A missing resource gives a null image instead of an
			// exception.
			Stream stream = GetType().Assembly.GetManifestResourceStream(ResourceName);
			return stream == null ? null : new Bitmap(stream);
		}

		public abstract Form CreateMainForm();

		public virtual string ModuleName
		{
			get
			{
				ModuleNameAttribute name = (ModuleNameAttribute)Attribute.GetCustomAttribute(GetType(), typeof(ModuleNameAttribute));
				// For a class RadioModule with no attribute, this returns "RadioModule".
				// Overriding the property bypasses both.
				return name != null ? name.Name : GetType().Name;
			}
		}

		public abstract bool InitModule(ModuleInitParams InitParams);
		public abstract bool HasMainForm { get; }
		public abstract PopupMenuTool MainMenu { get; }
		public abstract ModuleController Controller { get; }

		public virtual Image CommandImage
		{
			get { return _commandImage; }
		}

		public virtual Image CommandImageSmall
		{
			get { return _commandImageSmall; }
		}
	}
}
