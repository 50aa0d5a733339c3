/*
 * Drives the automatic drag and drop of the tree list and carries its events to user code. On the
 * drag side, AutoDragMediator.RequestDrag builds and fills the source info and fires DragRequest;
 * PerformDrag then runs DoDragDrop, removes the moved items when the result is Move, and fires
 * DragComplete. On the drop side, AutoDropMediator wraps the incoming data object, RequestDrop
 * resolves the target item under the pointer and fires DropRequest, and PerformDrop validates the
 * move, removes source items for a move and pastes the data. Both sides use the source info the
 * control returns from AutoDD_GetSourceInfo and record errors in its ErrorCode, which
 * AutoDragCompleteArgs.Error reports.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Forms;
using System.Drawing;


namespace WELRONEX.TList
{
    //================================================================
    //AutoDragRequestArgs类
    //DragRequest事件的参数
    //================================================================
    public class AutoDragRequestArgs : EventArgs
    {
        #region Internal
        AutoDragSourceInfo m_pAutoDragSource;
        DragDropEffects m_ddAllowedEffect;
        /// <summary>
        /// Drag start point, reported through X and Y.
        /// </summary>
        Point m_ptDrag;
        bool m_bCancel;
        #endregion

        [System.Runtime.InteropServices.ComVisibleAttribute(true)]
        public bool Cancel
        {
            // Marshalled as a one-byte boolean for COM clients, as is the setter's parameter.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_bCancel;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_bCancel = value;
            }
        }

        [System.Runtime.InteropServices.ComVisibleAttribute(true)]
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

        /// <summary>
        /// Bit 0 is forced on over whatever Module.GetKeyWinState returns, so 0 becomes 1 and 4
        /// becomes 5.
        /// </summary>
        [System.Runtime.InteropServices.ComVisibleAttribute(true)]
        public Int32 KeyState
        {
            get
            {
                Int32 KeyState;

                KeyState = Module.GetKeyWinState();
                KeyState |= 1;// Key State Bit for left button

                return KeyState;
            }
        }

        [System.Runtime.InteropServices.ComVisibleAttribute(true)]
        public Int32 X { get { return m_ptDrag.X;} }

        [System.Runtime.InteropServices.ComVisibleAttribute(true)]
        public Int32 Y { get { return m_ptDrag.Y;} }

        [System.Runtime.InteropServices.ComVisibleAttribute(true)]
        public AutoDragSourceInfo SourceInfo
        {
            get
            {
                return m_pAutoDragSource;
            }
        }
    }
    //================================================================
    //AutoDragCompleteArgs类
    //...Complete事件的参数
    //================================================================
    public class AutoDragCompleteArgs : EventArgs
    {
        #region Internal
        AutoDragSourceInfo m_pAutoDragSource;
        DragDropEffects m_ddEffect;
        #endregion

        [System.Runtime.InteropServices.ComVisibleAttribute(true)]
        public DragDropEffects Effect { get { return m_ddEffect; } }

        [System.Runtime.InteropServices.ComVisibleAttribute(true)]
        public AutoDDError Error
        {
            get
            {
                UInt32 error;
                if (null != m_pAutoDragSource)
                    error = m_pAutoDragSource.ErrorCode;
                else
                    error = (UInt32)AutoDDError.NoError;

                return (AutoDDError)error;
            }
        }

        [System.Runtime.InteropServices.ComVisibleAttribute(true)]
        public AutoDragSourceInfo SourceInfo
        {
            get
            {
                return m_pAutoDragSource;
            }
        }
    }
    //================================================================
    //AutoDropRequestArgs类
    //DropRequest事件的参数
    //================================================================
    public class AutoDropRequestArgs : EventArgs
    {
        #region Internal
        AutoDropTargetInfo m_pAutoDropTarget;
        DragDropEffects m_ddAllowedEffect;
        /// <summary>
        /// Effect chosen for the drop; unlike AllowedEffect it can be written.
        /// </summary>
        DragDropEffects m_ddEffect;
        bool m_bCancel;
        /// <summary>
        /// Pointer position of the drop, reported through X and Y.
        /// </summary>
        Point m_ptDrop;
        #endregion

        [System.Runtime.InteropServices.ComVisibleAttribute(true)]
        public bool Cancel
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_bCancel;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_bCancel = value;
            }
        }

        [System.Runtime.InteropServices.ComVisibleAttribute(true)]
        public DragDropEffects AllowedEffect
        {
            get
            {
                return m_ddAllowedEffect;
            }
        }

        [System.Runtime.InteropServices.ComVisibleAttribute(true)]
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

        /// <summary>
        /// Same rule as the drag arguments: bit 0 is always set in the returned state.
        /// </summary>
        [System.Runtime.InteropServices.ComVisibleAttribute(true)]
        public Int32 KeyState
        {
            get
            {
                Int32 KeyState;

                KeyState = Module.GetKeyWinState();
                KeyState |= 1;// Key State Bit for left button

                return KeyState;
            }
        }

        [System.Runtime.InteropServices.ComVisibleAttribute(true)]
        public Int32 X { get { return m_ptDrop.X; } }

        [System.Runtime.InteropServices.ComVisibleAttribute(true)]
        public Int32 Y { get { return m_ptDrop.Y; } }

        [System.Runtime.InteropServices.ComVisibleAttribute(true)]
        public AutoDropTargetInfo TargetInfo
        {
            get
            {
                return m_pAutoDropTarget;
            }
        }
    }
    //================================================================
    //AutoDragMediator内部类
    //拖拽部分数据实际执行的中介类型
    //================================================================
    internal class AutoDragMediator
    {
        TListWin m_pTListMG;

        public AutoDragMediator(TListWin pTListMG)
        {
            m_pTListMG = pTListMG;
        }

        /// <summary>
        /// Creates the source info, copies the dragged items into it and fires DragRequest with the
        /// drag start point. ddAllowedEffect is passed by reference to the event, so the caller
        /// sees any change made there. Returns false when no source info could be built, when
        /// copying failed, or when anything throws; otherwise it returns the event's result.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool RequestDrag(ref DragDropEffects ddAllowedEffect)
        {
            AutoDragSourceInfo pDragSourceInfo;
            bool isSucc = false;

            try
            {
                if (null != m_pTListMG)
                {
                    AutoDDDataMediator mediator = new AutoDDDataMediator(m_pTListMG);
                    // One-pass block: each break leaves isSucc false and skips the event.
                    do
                    {
                        if (null == mediator)
                            break;

                        pDragSourceInfo = mediator.CreateSourceInfo();

                        if (null != pDragSourceInfo)
                        {
                            if (!mediator.CopyDataToSource(pDragSourceInfo))
                                break;
                        }
                        else
                        {
                            break;
                        }

                        Point dragPoint = m_pTListMG.GetDDStartPoint();
                        Point points = dragPoint;
                        
                        isSucc = m_pTListMG.Fire_AutoDragRequest(pDragSourceInfo, ref ddAllowedEffect, points);
                    } while (false);
                }
            }
            catch (Exception)
            {
                isSucc = false;
            }

            return isSucc;
        }

        /// <summary>
        /// Runs the modal drag with the registered source info's data object. Items are removed
        /// only when the returned effect overlaps the allowed effects and is exactly Move; for
        /// example, Move|Copy allowed and Move returned removes them, while a Copy or None result
        /// leaves the source intact. DragComplete fires with the returned effect whenever a source
        /// info exists.
        /// </summary>
        public void PerformDrag(DragDropEffects ddAllowedEffect)
        {
            if (null != m_pTListMG)
            {
                AutoDragSourceInfo pDragSourceInfo = m_pTListMG.AutoDD_GetSourceInfo();

                if (null != pDragSourceInfo)
                {
                    DragDropEffects ddEffect;

                    ddEffect = m_pTListMG.DoDragDrop(pDragSourceInfo.DataObject, ddAllowedEffect);

                    if ((ddEffect & ddAllowedEffect) != 0)
                    {
                        // ClearDataFromSource skips removal when the drop side already cleared
                        // this source info (type None) or recorded an error such as InvalidMove in
                        // it.
                        if (ddEffect == DragDropEffects.Move)
                        {
                            AutoDDDataMediator mediator = new AutoDDDataMediator(m_pTListMG);
                            if (null != mediator)
                            {
                                if (m_pTListMG.AutoDragMode != AutoDragMode.None)
                                    mediator.ClearDataFromSource(pDragSourceInfo);
                            }
                        }
                    }
                    m_pTListMG.Fire_AutoDragComplete(pDragSourceInfo, ddEffect);
                }
            }
        }
    }
    //================================================================
    //AutoDropMediator内部类
    //================================================================
    internal class AutoDropMediator
    {
        TListWin m_pTListMG;
        /// <summary>
        /// Target info built once from the incoming data object and shared by RequestDrop and
        /// PerformDrop.
        /// </summary>
        AutoDropTargetInfo m_pDropTargetInfo;

        public AutoDropMediator(TListWin pTListMG, IDataObject pDataObject)
        {
            m_pTListMG = pTListMG;
            m_pDropTargetInfo = new AutoDropTargetInfo(pDataObject);
        }

        /// <summary>
        /// Finds the item under ptDrop, stores its index and the control's AutoDropMode on the
        /// target info, then returns the result of firing DropRequest. ddEffect is passed by
        /// reference, so the event can set the effect for the caller.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool RequestDrop(DragDropEffects ddAllowedEffect, ref DragDropEffects ddEffect, Point ptDrop)
        {
            bool isSucc = false;

            if (null != m_pTListMG && null != m_pDropTargetInfo)
            {
                Int32 index = m_pTListMG.UpdateDropTargetByXY(ptDrop);
                m_pDropTargetInfo.TargetIndex = index;
                m_pDropTargetInfo.TargetDropMode = m_pTListMG.AutoDropMode;

                isSucc = m_pTListMG.Fire_AutoDropRequest(m_pDropTargetInfo, ddAllowedEffect, ref ddEffect, ptDrop);
            }

            return isSucc;
        }

        /// <summary>
        /// Turns redrawing off, checks the drop, removes source items for a move and then pastes
        /// the data. Removal comes before the paste because ClearSourceIfMove recomputes
        /// TargetIndex after the list changes. The buffer itself lives in the dropped data object,
        /// so the removal does not affect it. Any exception marks DropError on the source info, and
        /// the finally block turns Redraw back on in every path, including the early return.
        /// </summary>
        public void PerformDrop(DragDropEffects ddEffect)
        {
            bool isSpecialDraw = true;

            try
            {
                if (null != m_pTListMG && null != m_pDropTargetInfo)
                {
                    m_pTListMG.Redraw = false;
                    // isSpecialDraw is true, so this block runs only when the check passes.
                    if (CheckIfSourceAndTargetValid(ddEffect) == isSpecialDraw)
                    {
                        ClearSourceIfMove(ddEffect);

                        AutoDDDataMediator mediator = new AutoDDDataMediator(m_pTListMG);
                        AutoDragSourceInfo dragSourceInfo = m_pTListMG.AutoDD_GetSourceInfo();

                        if (null != mediator)
                        {
                            mediator.CopyDataToTarget(dragSourceInfo, m_pDropTargetInfo);
                        }
                    }

                }
            }
            catch (Exception)
            {
                if (null != m_pTListMG)
                {
                    AutoDragSourceInfo dragSourceInfo = m_pTListMG.AutoDD_GetSourceInfo();
                    if (null != dragSourceInfo)
                    {
                        dragSourceInfo.ErrorCode = (UInt16)AutoDDError.DropError;
                    }
                }
                return;
            }
            finally
            {
                if (null != m_pTListMG)
                    m_pTListMG.Redraw = true;
            }
        }

        /// <summary>
        /// Returns false and sets ErrorCode on the source info when the drop must not happen. When
        /// the effect includes Move and the control's hash code matches the TListHashCode read from
        /// the data, AutoDD_IsMoveOperationValid is asked about the source and target pair, and a
        /// refusal gives InvalidMove. A target that AutoD D_IsItemVirtual reports as virtual gives
        /// DropError. Both checks run, so DropError wins when both apply; an exception also yields
        /// DropError and false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        protected bool CheckIfSourceAndTargetValid(DragDropEffects ddEffect)
        {
            const bool isSpecialDraw = true;
            bool isAllowMove = true;

            try
            {
                if (null != m_pTListMG && null != m_pDropTargetInfo)
                {
                    int targetIndex = m_pDropTargetInfo.TargetIndex;
                    AutoDragSourceInfo dragSourceInfo = m_pTListMG.AutoDD_GetSourceInfo();

                    if (null != dragSourceInfo && 0 != (ddEffect & DragDropEffects.Move) && m_pTListMG.GetHashCode() == m_pDropTargetInfo.TListHashCode && (!m_pTListMG.AutoDD_IsMoveOperationValid(dragSourceInfo.SourceIndex, targetIndex)))
                    {
                        dragSourceInfo.ErrorCode = (UInt16)AutoDDError.InvalidMove;
                        isAllowMove = false;
                    }

                    if (m_pTListMG.AutoDD_IsItemVirtual(targetIndex) == isSpecialDraw)
                    {
                        dragSourceInfo.ErrorCode = (UInt16)AutoDDError.DropError;
                        isAllowMove = false;
                    }
                }
            }
            catch (Exception)
            {
                AutoDragSourceInfo dragSourceInfo = m_pTListMG.AutoDD_GetSourceInfo();
                if (null != dragSourceInfo)
                {
                    dragSourceInfo.ErrorCode = (UInt16)AutoDDError.DropError;
                }
                isAllowMove = false;
            }

            return isAllowMove;
        }

        /// <summary>
        /// For a move with AutoDragMode not None and a registered source info, removes the source
        /// items and then resolves the target again.
        /// </summary>
        protected void ClearSourceIfMove(DragDropEffects ddEffect)
        {
            try
            {
                if (null != m_pTListMG && null != m_pDropTargetInfo)
                {
                    if ((ddEffect & DragDropEffects.Move) > 0)
                    {
                        if (m_pTListMG.AutoDragMode != AutoDragMode.None && null != m_pTListMG.AutoDD_GetSourceInfo())
                        {
                            Int32 targetIndex = m_pDropTargetInfo.TargetIndex;

                            AutoDDDataMediator mediator;
                            // The target is bookmarked before the source items are removed,
                            // because removal can shift list indices. IndexByBM afterwards finds
                            // the same item; for example, a target at 10 can come back as 9 once
                            // an earlier item is gone.
                            Int32 bm = m_pTListMG.ItemBM(targetIndex);

                            mediator = new AutoDDDataMediator(m_pTListMG);

                            if (null != mediator)
                                mediator.ClearDataFromSource(m_pTListMG.AutoDD_GetSourceInfo());

                            targetIndex = m_pTListMG.IndexByBM(bm);

                            m_pDropTargetInfo.TargetIndex = targetIndex;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // A failure here is recorded as DropError, and PerformDrop still goes on to
                // CopyDataToTarget.
                if (null != m_pTListMG.AutoDD_GetSourceInfo())
                {
                    m_pTListMG.AutoDD_GetSourceInfo().ErrorCode = (UInt16)AutoDDError.DropError;
                }
            }
        }
    }
}
