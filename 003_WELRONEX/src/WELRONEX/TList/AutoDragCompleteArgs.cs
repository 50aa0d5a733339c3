/*
 * Event data for the end of an automatic drag. It carries the drop effect that was applied and the
 * drag source record, and exposes that record's integer error code as a typed value.
 */
namespace WELRONEX.TList
{
	using System;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;

	public class AutoDragCompleteArgs : System.EventArgs
	{
		private AutoDragSourceInfo m_pAutoDragSource;
		private DragDropEffects m_ddEffect;
		
		internal AutoDragCompleteArgs(AutoDragSourceInfo pAutoDragSource, DragDropEffects ddEffect)
		{
			// this is called from an internal class - 
			// it will never be exposed to the user.
			m_pAutoDragSource = pAutoDragSource;
			m_ddEffect = ddEffect;
		}


		[ComVisibleAttribute(true)]
		public DragDropEffects Effect
		{
			get 
			{ 
				return m_ddEffect;
			}
		}

		[ComVisibleAttribute(true)]
		public AutoDDError Error
		{
			get 
			{ 
				// With no source record no error can have been recorded, so None is returned.
				// Otherwise the source's ErrorCode is cast straight to AutoDDError.
				if(m_pAutoDragSource != null)
				{
					return (AutoDDError)m_pAutoDragSource.ErrorCode;
				}
				return AutoDDError.None;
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
