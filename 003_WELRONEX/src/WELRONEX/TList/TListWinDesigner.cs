using System;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Runtime.Serialization.Formatters.Binary;
using System.Resources;
using System.Windows.Forms;
using System.Windows.Forms.Design;




namespace WELRONEX.TList
{
	public class TListWinDesigner : System.Windows.Forms.Design.ControlDesigner
	{
		public TListWinDesigner() : base()
		{
		}

		/// <summary>
		/// The designer's shortcut-menu entries: "About".
		/// </summary>
		public override DesignerVerbCollection Verbs
		{
			get
			{
				// A new verb collection is built on every get, each time with the single About
				// entry.
				return new DesignerVerbCollection(new DesignerVerb[] { new DesignerVerb("About", new EventHandler(OnVerbAbout)) });
			}
		}


		/// <summary summary="private void OnVerbAbout(object sender, EventArgs e)">
		/// Called when the user selects "About" from the shortcut menu
		/// </summary summary>
		/// <param name="sender">Object that sent the message</param>
		/// <param name="e">EventArgs object</param>
		private void OnVerbAbout(object sender, EventArgs e)
		{
			// When the designed control is not a TListWin, About silently does nothing.
			TListWin objTList = Control as TListWin;
			if (objTList != null)
			{
				objTList.ShowAbout();
			}
		}
	}
}
