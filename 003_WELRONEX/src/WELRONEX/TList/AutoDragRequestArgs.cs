/*
 * Event data raised when an automatic drag is requested. Handlers read the drag point, the source
 * record and the current key state, and may change AllowedEffect or set Cancel. Both writable
 * values start from what the internal caller passed in.
 */
namespace WELRONEX.TList
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;
	

	public class AutoDragRequestArgs : System.EventArgs
	{
		private AutoDragSourceInfo m_pAutoDragSource;
		private Point m_ptDrag;
		private bool m_bCancel;

		private DragDropEffects m_ddAllowedEffect;

		internal AutoDragRequestArgs(AutoDragSourceInfo pAutoDragSource,
			DragDropEffects ddAllowedEffect, 
			Point ptDrag)
		{
			// this is called from an internal class - it will never
			// be exposed to the user.
			m_pAutoDragSource = pAutoDragSource;
			m_ddAllowedEffect = ddAllowedEffect;
			m_ptDrag = ptDrag;
			// Cancel starts false, so a handler that does nothing leaves the request unchanged.
			m_bCancel = false;
		}


		[ComVisibleAttribute(true)]
		public bool Cancel
		{
			get { return m_bCancel; }

			set { m_bCancel = value; }
		}

		[ComVisibleAttribute(true)]
		public DragDropEffects AllowedEffect
		{
			get 
			{ 
				return m_ddAllowedEffect; 
			}
			
			set
			{
				m_ddAllowedEffect = value;
			}
		}

		[ComVisibleAttribute(true)]
		public int KeyState
		{
			get 
			{ 
				// The key state is read fresh on every access rather than captured when the args
				// were built.
				int iKeyState = Module1.GetKeyWinState();
				// Bit 0 is forced on. For example, a raw state of 8 reads as 9, and a raw state of
				// 1 stays 1.
				return iKeyState | 1;
			}
		}

		[ComVisibleAttribute(true)]
		public int X
		{
			get 
			{ 
				return m_ptDrag.X;
			}
		}

		[ComVisibleAttribute(true)]
		public int Y
		{
			get 
			{ 
				return m_ptDrag.Y;
			}
		}


		[ComVisibleAttribute(true)]
		public AutoDragSourceInfo SourceInfo
		{
			get 
			{ 
				return m_pAutoDragSource;
			}
		}	
	}
}
