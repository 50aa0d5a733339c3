/*
 * Design-time designer whose About verb handler shows the About box when the designed control is a
 * TListWin.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
namespace WELRONEX.TList
{
	#region TListWinDesigner
	public class TListWinDesigner : ControlDesigner
	{
		#region TListWinDesigner member functions
			private void OnVerbAbout(object sender,EventArgs e) 
			{ 
				TListWin pControl = Control as TListWin;
				if(null != pControl)
				{
					pControl.ShowAbout();
				}
			}
		#endregion
	}
	#endregion
}
