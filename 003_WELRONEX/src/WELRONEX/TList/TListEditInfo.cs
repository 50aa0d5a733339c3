/*
 * Managed wrappers that each hold a raw pointer to a native structure and reach it through fixed
 * byte offsets or TListNative calls. The edit-change wrapper converts the new and old values from
 * native variants and reads or writes the change type as an int. Each setter that writes also ORs
 * a flag into the int at offset 60, recording which field was assigned. The rectangle, point and
 * tooltip wrappers check their pointer with Validate before native work. Every Release suppresses
 * finalization before ReleaseNative.
 */
using System;

namespace WELRONEX.TList
{

    public partial class TListEditingChangeInfo
    {
        /// <summary>
        /// When this pointer is null, the getters return null or 0 and the setters do nothing.
        /// </summary>
        private unsafe CEditChanges* m_pEditChanges;

        public unsafe object Value
        {
            get
            {
                object objValue = null;
                if (m_pEditChanges != null)
                {
                    // The new value is a native variant stored 8 bytes into the structure;
                    // VariantToObject turns it into a managed object.
                    objValue = TListNative.VariantToObject((CVariant*)((byte*)m_pEditChanges + 8));
                }
                return objValue;
            }
        }

        public unsafe EditChangeType ValueType
        {
            get
            {
                int iType = 0;
                if (m_pEditChanges != null)
                {
                    // Reads the change type as a raw int, so any value the native side stored is
                    // cast to EditChangeType unchecked.
                    iType = *(int*)((byte*)m_pEditChanges + 40);
                }
                return (EditChangeType)iType;
            }
            set
            {
                // Values outside 0 to 5 are dropped silently: neither the type nor its flag is
                // written, so assigning 6 leaves the structure unchanged.
                if (m_pEditChanges != null && (int)value >= 0 && (int)value <= 5)
                {
                    *(int*)((byte*)m_pEditChanges + 40) = (int)value;
                    *(int*)((byte*)m_pEditChanges + 60) |= TListNative.EditChangeFlag_ValueType;
                }
            }
        }

        public unsafe int SelStart
        {
            set
            {
                if (m_pEditChanges != null)
                {
                    // The start goes through a native setter, but the matching flag is set here
                    // directly at offset 60, the same flag word ValueType uses.
                    TListNative.EditChanges_SetSelStart(m_pEditChanges, value);
                    *(int*)((byte*)m_pEditChanges + 60) |= TListNative.EditChangeFlag_SelStart;
                }
            }
        }

        public unsafe int SelLength
        {
            set
            {
                if (m_pEditChanges != null)
                {
                    TListNative.EditChanges_SetSelLength(m_pEditChanges, value);
                    *(int*)((byte*)m_pEditChanges + 60) |= TListNative.EditChangeFlag_SelLength;
                }
            }
        }

        public unsafe object OldValue
        {
            get
            {
                object objValue = null;
                if (m_pEditChanges != null)
                {
                    // The old value is a second variant, 16 bytes after the new one, at offset 24.
                    objValue = TListNative.VariantToObject((CVariant*)((byte*)m_pEditChanges + 24));
                }
                return objValue;
            }
        }

        public void Release()
        {
            // Finalization is suppressed first so the native release done here is not repeated
            // later by the finalizer.
            GC.SuppressFinalize(this);
            ReleaseNative();
        }

    } // End of TListEditingChangeInfo

    /// <summary>
    /// Represents the TList Rectangle Interface.
    /// </summary>
    public partial class TListRectangle
    {
        private unsafe CTLRectProxy* m_pRcProxy;

        /// <summary>
        /// A zero code means success and raises nothing; any other code goes to
        /// TList_ThrowException.
        /// </summary>
        private void GenerateException(ushort errCode)
        {
            if (0 != errCode)
            {
                TListNative.TList_ThrowException(errCode);
            }
        }

        private unsafe void Validate()
        {
            if (m_pRcProxy == null)
            {
                // A null proxy pointer is reported through native error code 20126.
                GenerateException(20126);
            }
        }

        public void Release()
        {
            GC.SuppressFinalize(this);
            ReleaseNative();
        }

    } // End of TListRectangle

    /// <summary>
    /// Represents the TList Tooltip Window Interface. This interface allows to 
    /// control the TList main tooltip.
    /// </summary>
    public partial class TListTooltipWindow
    {
        private unsafe CTLShowTooltip* m_pShowTooltip;

        public unsafe void RecalculateSize(bool bKeepWidth)
        {
            // Validate runs first so the native call gets a checked pointer.
            Validate();
            TListNative.ShowTooltip_RecalculateSize(m_pShowTooltip, bKeepWidth);
        }

        // End of RecalculateSize

        public void Release()
        {
            GC.SuppressFinalize(this);
            ReleaseNative();
        }

        #region Private Methods

        private void GenerateException(ushort errCode)
        {
            if (0 != errCode)
            {
                TListNative.TList_ThrowException(errCode);
            }
        }

        #endregion // Private Methods

    } // End of TListTooltipWindow

    /// <summary>
    /// Represents the TList Point Interface.
    /// </summary>
    public partial class TListPoint
    {
        private unsafe CTLPointProxy* m_pPtProxy;

        private void GenerateException(ushort errCode)
        {
            if (0 != errCode)
            {
                TListNative.TList_ThrowException(errCode);
            }
        }

        private unsafe void Validate()
        {
            if (m_pPtProxy == null)
            {
                GenerateException(20126);
            }
        }

        public void Release()
        {
            GC.SuppressFinalize(this);
            ReleaseNative();
        }

    } // End of TListPoint
}
