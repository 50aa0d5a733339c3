/*
 * Row title auto-fill: None, Numbers, Characters or Hierarchic, numbered zero to three.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
	[ComVisible(true)]
	[Serializable]
	public enum GridAutoFillRowTitles
	{
		Hierarchic = 3,
		Characters = 2,
		Numbers = 1,
		None = 0
	}
}
