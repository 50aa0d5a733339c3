using System;
using System.Windows.Forms;
using WELRONEX.TList;

namespace TListExample
{
	/// <summary>
	/// Puts a TListWin control on a form, adds a few items and runs the form until it is closed.
	/// </summary>
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Form		pForm = new Form();
			TListWin	pList = new TListWin();

			pForm.Text = "TList Example";
			pList.Dock = DockStyle.Fill;
			pForm.Controls.Add(pList);
			pList.AddItem("First", -1);
			pList.AddItem("Second", -1);
			pList.AddItem("Child of First", 0);
			Application.Run(pForm);
		}
	}
}
