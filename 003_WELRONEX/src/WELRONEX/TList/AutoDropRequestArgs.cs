/*
 * Event data raised when an automatic drop is requested over the list. It carries the drop point,
 * the target record, the allowed effects and the proposed effect. A handler may change Effect or
 * set Cancel, while AllowedEffect is read-only here. The key state is read live on every access.
 */
namespace WELRONEX.TList
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;

	public class AutoDropRequestArgs : System.EventArgs
	{
		private AutoDropTargetInfo m_pAutoDropTarget;

		private DragDropEffects m_ddEffect;

		private DragDropEffects m_ddAllowedEffect;

		private bool m_bCancel;
		private Point m_ptDrop;

		internal AutoDropRequestArgs(AutoDropTargetInfo pAutoDropTarget,  
			DragDropEffects ddAllowedEffect, DragDropEffects ddEffect, Point ptDrop)
		{
			// this is called from an internal class - it will never
			// be exposed to the user.
			m_pAutoDropTarget = pAutoDropTarget;
			m_ddAllowedEffect = ddAllowedEffect;
			m_ddEffect = ddEffect;
			m_ptDrop = ptDrop;
			// Cancel starts false, so the request stands unless a handler sets it.
			m_bCancel = false;
		}


		[ComVisibleAttribute(true)]
		public bool Cancel
		{
			get 
			{ 
				return m_bCancel;
			}

			set 
			{ 
				m_bCancel = value;
			}
		}

		[ComVisibleAttribute(true)]
		public DragDropEffects AllowedEffect
		{
			get 
			{ 
				return m_ddAllowedEffect;
			}
		}

		[ComVisibleAttribute(true)]
		public DragDropEffects Effect
		{
			get 
			{ 
				return m_ddEffect;
			}

			set 
			{ 
				m_ddEffect = value;
			}

		}

		[ComVisibleAttribute(true)]
		public int KeyState
		{
			get 
			{ 
				// The key state is read at the moment of access, not at the moment of the drop.
				int iKeyState = Module1.GetKeyWinState();
				// Bit 0 is always set in the result. For example, a raw value of 4 reads as 5.
				return iKeyState | 1;
			}
		}

		[ComVisibleAttribute(true)]
		public int X
		{
			get 
			{ 
				return m_ptDrop.X;
			}
		}

		[ComVisibleAttribute(true)]
		public int Y
		{
			get 
			{ 
				return  m_ptDrop.Y;
			}
		}


		[ComVisibleAttribute(true)]
		public AutoDropTargetInfo TargetInfo
		{
			get 
			{ 
				return m_pAutoDropTarget;
			}
		}	

	}

}
