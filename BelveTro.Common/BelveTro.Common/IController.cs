using System;
using System.Data;
using System.Windows.Forms;
using BelveTro.Common.UI;

namespace BelveTro.Common
{
	/// <summary>
	/// The browse window that shows a controller's objects.
	/// </summary>
	public interface IHost
	{
		int SelectedObjectID { get; }
		Form Form { get; }
		void RefreshBrowser();
	}

	/// <summary>
	/// Browses, chooses, adds, edits and deletes one kind of object.
	/// </summary>
	public interface IController
	{
		bool Choose(ref int ObjectID, DataSet Data);
		bool Add(out int ObjectID);
		bool Edit(int ObjectID);
		bool Delete(int ObjectID);
		string BrowseName { get; }
		IAsyncGridLayout GridLayout { get; }
		void FormatGrid(AsyncDbGrid Grid);
		IHost Host { get; set; }
	}

	/// <summary>
	/// A controller that edits in a form of its own and reports the object it added or
	/// changed through a callback.
	/// </summary>
	public interface IController2
	{
		bool Choose(ref int ObjectID, DataSet Data);
		bool Add(out int ObjectID, DataSet Data);
		bool Delete(int ObjectID, DataSet Data);
		bool Edit(int ObjectID, DataSet Data);
		void Add(BelveTro.Common.Controller.OnObjectAdded ObjectAdded);
		void FormUpdate(Form Sender, DataSet Data);
		bool Delete(int ObjectID);
		void Edit(int ObjectID, BelveTro.Common.Controller.OnObjectUpdated ObjectUpdated);
		string BrowseName { get; }
		IAsyncGridLayout GridLayout { get; }
	}

	/// <summary>
	/// Marks a controller method as a command, with its caption and category.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	public class ControllerCommandAttribute : Attribute
	{
		public readonly string Caption;
		public readonly string Category;
		public ControllerCommandAttribute(string Caption, string Category)
		{
			this.Caption = Caption;
			this.Category = Category;
		}
	}
}

namespace BelveTro.Common.Controller
{
	public delegate void OnObjectAdded(int ObjectID);
	public delegate void OnObjectUpdated(int ObjectID);
}
