using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Modules
{
	/// <summary>
	/// Finds the modules in the assemblies beside the program, keeps one main form per module
	/// and passes company changes and view refreshes on to them.
	/// </summary>
	public class ModuleManager : Component
	{
		public delegate void ModuleRefresh(string ViewName, object RefreshParams);

		static Hashtable _viewRefreshes = new Hashtable();

		ArrayList _modules;
		Hashtable _forms = new Hashtable();

		public ModuleManager()
		{
		}

		public ModuleManager(IContainer container)
		{
			container.Add(this);
		}

		/// <summary>
		/// The modules the logged-on user may use, found and initialised on the first read.
		/// </summary>
		public IEnumerable Modules
		{
			get
			{
				if (_modules == null)
					_modules = FindModules();
				return _modules;
			}
		}

		ArrayList FindModules()
		{
			ArrayList modules = new ArrayList();
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			ArrayList files = new ArrayList(Directory.GetFiles(dir, "*.dll"));
			files.AddRange(Directory.GetFiles(dir, "*.exe"));
			files.Sort();
			foreach (string file in files)
			{
				Type[] types;
				try
				{
					types = Assembly.LoadFrom(file).GetTypes();
				}
				catch (Exception)
				{
					continue;
				}
				foreach (Type type in types)
				{
					if (!typeof(IModule).IsAssignableFrom(type) || type.IsAbstract || type.IsInterface || type.GetConstructor(Type.EmptyTypes) == null)
						continue;
					ModuleKeyAttribute key = (ModuleKeyAttribute)Attribute.GetCustomAttribute(type, typeof(ModuleKeyAttribute));
					if (key != null && (BelveTro.Context.User == null || !BelveTro.Context.User.HasKey(key.Key)))
						continue;
					IModule module = (IModule)Activator.CreateInstance(type);
					if (module.InitModule(new ModuleInitParams()))
						modules.Add(module);
				}
			}
			return modules;
		}

		IModule FindModule(string ModuleName)
		{
			foreach (IModule module in Modules)
				if (module.ModuleName == ModuleName)
					return module;
			return null;
		}

		public Form GetModuleForm(string ModuleName)
		{
			Form form = _forms[ModuleName] as Form;
			if (form == null)
			{
				IModule module = FindModule(ModuleName);
				if (module == null || !module.HasMainForm)
					return null;
				form = module.CreateMainForm();
				_forms[ModuleName] = form;
			}
			return form;
		}

		public Image GetModuleImage(string ModuleName)
		{
			IModule module = FindModule(ModuleName);
			return module == null ? null : module.CommandImage;
		}

		public string NameFromForm(Form ModuleForm)
		{
			foreach (DictionaryEntry entry in _forms)
				if (entry.Value == ModuleForm)
					return (string)entry.Key;
			return null;
		}

		/// <summary>
		/// Tells every controller of the module forms made so far, and of the menu-only modules,
		/// that the active company changed.
		/// </summary>
		public void CompanyChanged(int CompanyID)
		{
			if (_modules == null)
				return;
			ArrayList controllers = new ArrayList();
			foreach (Form form in _forms.Values)
				foreach (FieldInfo field in BelveTro.Common.Reflections.GetFieldsByType(form, typeof(ModuleController)))
				{
					ModuleController controller = field.GetValue(form) as ModuleController;
					if (controller != null && !controllers.Contains(controller))
						controllers.Add(controller);
				}
			foreach (IModule module in _modules)
				if (!module.HasMainForm && module.Controller != null && !controllers.Contains(module.Controller))
					controllers.Add(module.Controller);
			foreach (ModuleController controller in controllers)
				controller.RaiseCompanyChanged(CompanyID);
		}

		public static void RegisterViewRefresh(string ViewName, ModuleRefresh Refresh)
		{
			_viewRefreshes[ViewName] = Delegate.Combine(_viewRefreshes[ViewName] as Delegate, Refresh);
		}

		/// <summary>
		/// Refreshes a view registered by its module; a view not registered (yet) is skipped.
		/// </summary>
		public static void RefreshModuleView(string ViewName, object RefreshParams)
		{
			ModuleRefresh refresh = _viewRefreshes[ViewName] as ModuleRefresh;
			if (refresh != null)
				refresh(ViewName, RefreshParams);
		}
	}
}
