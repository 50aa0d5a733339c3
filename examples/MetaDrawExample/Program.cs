using System;
using System.Windows.Forms;
using WELRONEX.MetaDraw;

namespace MetaDrawExample
{
	/// <summary>
	/// Puts a MetaDraw control on a form and runs the form until it is closed.
	/// </summary>
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Form		pForm = new Form();
			MetaDraw	pDraw = new MetaDraw();

			pForm.Text = "MetaDraw Example";
			pForm.Padding = new Padding(10);
			pDraw.Dock = DockStyle.Fill;
			pForm.Controls.Add(pDraw);
			Application.Run(pForm);
		}
	}
}
