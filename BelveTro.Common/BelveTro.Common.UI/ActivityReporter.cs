using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BelveTro.Common.UI
{
	/// <summary>
	/// Reports which form embedded in another window (a form that is neither top-level nor an
	/// MDI child, such as a browse form placed in a module window) holds the focus, as it
	/// changes.
	/// </summary>
	public class ActivityReporter : Component
	{
		public delegate void OnFormActivated(Form ActivatedForm, string FormName);
		public delegate void OnFormDeactivated(Form DeactivatedForm, string FormName);

		public event OnFormActivated FormActivated;
		public event OnFormDeactivated FormDeactivated;

		Form _containerForm;
		Form _activeForm;

		public ActivityReporter(IContainer container)
		{
			container.Add(this);
			Application.Idle += new EventHandler(Application_Idle);
		}

		/// <summary>
		/// Window whose embedded forms are watched; when null, the active window.
		/// </summary>
		public Form ContainerForm
		{
			get { return _containerForm; }
			set { _containerForm = value; }
		}

		void Application_Idle(object sender, EventArgs e)
		{
			Form container = _containerForm != null ? _containerForm : Form.ActiveForm;
			Form embedded = null;
			Control ctrl = container;
			while (ctrl != null)
			{
				if (ctrl != container && ctrl is Form && !((Form)ctrl).TopLevel && !((Form)ctrl).IsMdiChild)
					embedded = (Form)ctrl;
				Form form = ctrl as Form;
				if (form != null && form.IsMdiContainer && form.ActiveMdiChild != null)
					ctrl = form.ActiveMdiChild;
				else if (ctrl is ContainerControl)
					ctrl = ((ContainerControl)ctrl).ActiveControl;
				else
					ctrl = null;
			}
			if (embedded == _activeForm)
				return;
			if (_activeForm != null && FormDeactivated != null)
				FormDeactivated(_activeForm, _activeForm.Name);
			_activeForm = embedded;
			if (embedded != null && FormActivated != null)
				FormActivated(embedded, embedded.Name);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				Application.Idle -= new EventHandler(Application_Idle);
			base.Dispose(disposing);
		}
	}
}
