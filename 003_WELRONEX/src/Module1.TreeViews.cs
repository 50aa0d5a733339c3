/*
 * Provides helpers for several parts of the program. The tree-list views keep an anchor item, a
 * mode and a scroll position. Visitors walk tree items or index ranges to find an item by its
 * running index, or to select items in tree selections and grid rows up to a limit. There are also
 * keyboard-state packing, ANSI/UTF-16 conversion, GDI fill and border drawing, a byte mixer, a hex
 * parser and an in-place XOR. The rest is an unsigned multiword integer made of 32-bit
 * little-endian words. Its used word count is at offset 0 and its capacity at offset 4. Offset 8
 * holds the words inline up to 16, or a heap pointer beyond that. Anything that writes past the
 * count must grow storage through llo first, and lln trims high zero words so comparisons by count
 * stay valid.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Passes the mouse point to the resizer embedded at offset 28 only when the view's handle at
	/// offset 16 is nonzero and the low bit of fwKeys is set.
	/// </summary>
	internal static unsafe void ldk( CTLView* self, CPoint pt, ushort fwKeys )
	{
		uint handle = ( uint )*( int* )(( byte* )self + 16 );
		if ( 0U != handle && ( fwKeys & 1 ) != 0 )
		{
			hwh(( CResizer* )(( byte* )self + 28 ), pt, handle );
		}
	}

	/// <summary>
	/// Same forwarding as ldk but through hwi, with no key-state test, so it runs whenever the
	/// handle at offset 16 exists.
	/// </summary>
	internal static unsafe void ldl( CTLView* self, CPoint pt, ushort fwKeys )
	{
		uint handle = ( uint )*( int* )(( byte* )self + 16 );
		if ( 0U != handle )
		{
			hwi(( CResizer* )(( byte* )self + 28 ), pt, handle );
		}
	}

	[SpecialName]
	internal static unsafe bu* jdv( bu* self, bu* si )
	{
		// Delegates the assignment to jeo on the same memory and returns self so assignments can
		// be chained.
		jeo(( el* )self, ( el* )si );
		return self;
	}

	internal static unsafe void ldt( eo* self, CTLView* pLord )
	{
		*( int* )(( byte* )self + 8 ) = ( int )pLord;
	}

	internal static unsafe CTLView* ldu( eo* self )
	{
		return ( CTLView* )*( int* )(( byte* )self + 4 );
	}

	internal static unsafe void ldv( ey* self, CTLView* pLord )
	{
		*( int* )(( byte* )self + 8 ) = ( int )pLord;
	}

	internal static unsafe CTLView* ldw( ey* self )
	{
		return ( CTLView* )*( int* )(( byte* )self + 4 );
	}

	/// <summary>
	/// Allocates a 20-byte object, builds it with leb(pLord, 0) and hands it to ldr; a failed
	/// allocation hands ldr null instead.
	/// </summary>
	internal static unsafe mo* ldz( mo* self, CTLView* pLord )
	{
		eo* created = ( eo* )@new( 20U );
		bool constructed = false;
		eo* result;
		try
		{
			if ( created != null )
			{
				result = leb( created, pLord, 0U );
			}
			else
			{
				result = null;
			}
			constructed = true;
		}
		finally
		{
			// constructed stays false only when leb throws, so the raw block is released before
			// the exception leaves; after a normal return, ownership passes to ldr.
			if ( !constructed )
			{
				delete(( void* )created );
			}
		}
		ldr(( en* )self, result );
		return self;
	}

	/// <summary>
	/// The owning view pointer lives at offset 4; lgc, lgd, lge and lgf all reach the view through
	/// this and fall back to defaults when it is null.
	/// </summary>
	internal static unsafe CTLView* lef( CTopView* self )
	{
		return ( CTLView* )*( int* )(( byte* )self + 4 );
	}

	[return: MarshalAs( UnmanagedType.U1 )]
	internal static unsafe bool leg( CTopView* self, CSmartHDC* shdc, CRect* rect, CRect* rectClip )
	{
		bool result = false;
		return result;
	}

	[return: MarshalAs( UnmanagedType.U1 )]
	internal static unsafe bool lel( CTopView* self )
	{
		bool result = false;
		return result;
	}

	/// <summary>
	/// Anchors the view to a top item in mode 3, clearing the bottom anchor and storing the index
	/// at offset 68.
	/// </summary>
	internal static unsafe void lev( CTopView* self, CTLTreeItem* pTop, int lVIndex )
	{
		if ( lgd( self ) || lgc( self ) )
		{
			// The position at offset 80 is reset only when lgd or lgc holds and a different,
			// nonnull top was already set; re-setting the same item keeps the position.
			uint currentTop = ( uint )*( int* )(( byte* )self + 60 );
			if ( currentTop != 0U && ( int )currentTop != ( int )pTop )
			{
				*( int* )(( byte* )self + 80 ) = 0;
			}
		}
		*( int* )(( byte* )self + 16 ) = 3;
		eqp(( cu* )(( byte* )self + 60 ), pTop );
		eqp(( cu* )(( byte* )self + 64 ), null );
		*( int* )(( byte* )self + 68 ) = lVIndex;
	}

	/// <summary>
	/// Changes only the top item, with the same position-reset rule as lev; mode, bottom anchor and
	/// index are left alone.
	/// </summary>
	internal static unsafe void lew( CTopView* self, CTLTreeItem* pTop )
	{
		if ( lgd( self ) || lgc( self ) )
		{
			uint currentTop = ( uint )*( int* )(( byte* )self + 60 );
			if ( currentTop != 0U && ( int )currentTop != ( int )pTop )
			{
				*( int* )(( byte* )self + 80 ) = 0;
			}
		}
		eqp(( cu* )(( byte* )self + 60 ), pTop );
	}

	internal static unsafe void lex( CTopView* self, int lVIndex )
	{
		*( int* )(( byte* )self + 68 ) = lVIndex;
	}

	/// <summary>
	/// Anchors to a bottom item in mode 4, clears the top anchor, and defaults the full-visible
	/// flag at offset 72 to 1; here the position resets whenever lgd or lgc holds.
	/// </summary>
	internal static unsafe void ley( CTopView* self, CTLTreeItem* pBottom )
	{
		if ( lgd( self ) || lgc( self ) )
		{
			*( int* )(( byte* )self + 80 ) = 0;
		}
		*( int* )(( byte* )self + 16 ) = 4;
		eqp(( cu* )(( byte* )self + 60 ), null );
		eqp(( cu* )(( byte* )self + 64 ), pBottom );
		*( sbyte* )(( byte* )self + 72 ) = 1;
	}

	internal static unsafe void ley( CTopView* self, CTLTreeItem* pBottom, [MarshalAs( UnmanagedType.U1 )] bool bFullVisible )
	{
		// Runs the one-argument form first, so the flag it sets to 1 is then overwritten with
		// bFullVisible.
		ley( self, pBottom );
		*( bool* )(( byte* )self + 72 ) = bFullVisible;
	}

	/// <summary>
	/// Clamps negative positions to zero before storing, e.g. -5 is stored as 0 and 12 as 12.
	/// </summary>
	internal static unsafe void lga( CTopView* self, int lPos )
	{
		int position;
		if ( lPos < 0 )
		{
			position = 0;
		}
		else
		{
			position = lPos;
		}
		*( int* )(( byte* )self + 80 ) = position;
	}

	internal static unsafe int lgb( CTopView* self )
	{
		return *( int* )(( byte* )self + 80 );
	}

	[return: MarshalAs( UnmanagedType.U1 )]
	internal static unsafe bool lgc( CTopView* self )
	{
		bool result;
		CTLView* view = lef( self );
		if ( view != null )
		{
			result = lcz( view );
		}
		else
		{
			result = false;
		}
		return result;
	}

	[return: MarshalAs( UnmanagedType.U1 )]
	internal static unsafe bool lgd( CTopView* self )
	{
		bool result;
		CTLView* view = lef( self );
		if ( view != null )
		{
			result = lda( view );
		}
		else
		{
			result = false;
		}
		return result;
	}

	internal static unsafe int lge( CTopView* self )
	{
		CTLView* view = lef( self );
		int result;
		if ( view != null )
		{
			result = ldb( view );
		}
		else
		{
			result = 0;
		}
		return result;
	}

	internal static unsafe int lgf( CTopView* self )
	{
		CTLView* view = lef( self );
		int result;
		if ( view != null )
		{
			result = ldd( view );
		}
		else
		{
			// With no owning view the fallback result is 2, unlike lge, which falls back to 0.
			result = 2;
		}
		return result;
	}

	[return: MarshalAs( UnmanagedType.U1 )]
	internal static unsafe bool lgt( CTreeView* self, CRect* rc )
	{
		bool result = false;
		return result;
	}

	internal static unsafe void lgv( CTreeView* self, CPoint* pt )
	{
	}

	/// <summary>
	/// Zeroes both coordinates of the caller's point and returns the same pointer.
	/// </summary>
	internal static unsafe CPoint* lgw( CTreeView* self, CPoint* point )
	{
		*( int* )point = 0;
		*( int* )(( byte* )point + 4 ) = 0;
		return point;
	}

	/// <summary>
	/// Each metrics element holds the item pointer in its first int (as lht compares) and the
	/// metrics pointer 4 bytes in; this returns the latter for element i.
	/// </summary>
	internal static unsafe CCellMetrics* lhb( CTreeView* self, int i )
	{
		return ( CCellMetrics* )*( int* )(( byte* )frt(( CFlexCollection* )*( int* )(( byte* )self + 84 ), i ) + 4 );
	}

	/// <summary>
	/// Empties the metrics collection at offset 84, then sets the holder at offset 88 to null.
	/// </summary>
	internal static unsafe void lhc( CTreeView* self )
	{
		frm(( CFlexCollection* )*( int* )(( byte* )self + 84 ) );
		jsd(( lj* )(( byte* )self + 88 ), null );
	}

	internal static unsafe void lhd( CTreeView* self, int n )
	{
		frn(( CFlexCollection* )*( int* )(( byte* )self + 84 ), n );
	}

	internal static unsafe void lhe( CTreeView* self, int n )
	{
		fro(( CFlexCollection* )*( int* )(( byte* )self + 84 ), n );
	}

	internal static unsafe void lhf( CTreeView* self, int n )
	{
		lid(( mp* )*( int* )(( byte* )self + 84 ), n );
	}

	/// <summary>
	/// A null item short-circuits to -1 before the collection is searched.
	/// </summary>
	internal static unsafe int lhg( CTreeView* self, CTLTreeItem* pItem )
	{
		if ( pItem == null )
		{
			return -1;
		}
		return lht( self, pItem, ( mp* )*( int* )(( byte* )self + 84 ) );
	}

	/// <summary>
	/// Linear search over the collection, whose count is at offset 16, comparing each element's
	/// first int with pItem; returns the first matching index, or -1 when nothing matches,
	/// including for a zero count or a null collection.
	/// </summary>
	internal static unsafe int lht( CTreeView* self, CTLTreeItem* pItem, mp* pArrMetrics )
	{
		if ( pArrMetrics == null )
		{
			return -1;
		}
		int count = *( int* )(( byte* )pArrMetrics + 16 );
		int index = 0;
		if ( 0 < count )
		{
			do
			{
				if ( *( int* )frt(( CFlexCollection* )pArrMetrics, index ) == ( int )pItem )
				{
					return index;
				}
				index++;
			}
			while ( index < count );
		}
		return -1;
	}

	internal static unsafe bt* lhu( bt* self, CItemMetrics* pif )
	{
		lia(( ek* )self, pif );
		return self;
	}

	[return: MarshalAs( UnmanagedType.U1 )]
	internal static unsafe bool lhv( lj* self )
	{
		// True when the first int of the holder is nonzero, i.e. it holds something.
		bool result = ( *( int* )self != 0 ) ? true : false;
		return result;
	}

	[return: MarshalAs( UnmanagedType.U1 )]
	internal static unsafe bool lib( mp* self, int* rIndex, CItemMetric* tData )
	{
		// lib, lid and lie turn a zero return from the collection call into true; lid and lie
		// differ only in the flag 1 or 0 passed to frs.
		return 0 == frr(( CFlexCollection* )self, rIndex, ( void* )tData ) ? true : false;
	}

	[return: MarshalAs( UnmanagedType.U1 )]
	internal static unsafe bool lid( mp* self, int hiIndex )
	{
		return 0 == frs(( CFlexCollection* )self, hiIndex, 1 ) ? true : false;
	}

	[return: MarshalAs( UnmanagedType.U1 )]
	internal static unsafe bool lie( mp* self, int hiIndex )
	{
		return 0 == frs(( CFlexCollection* )self, hiIndex, 0 ) ? true : false;
	}

	internal static unsafe CItemMetric* lif( mp* self, int hiIndex )
	{
		return ( CItemMetric* )frt(( CFlexCollection* )self, hiIndex );
	}

	internal static unsafe int lig( mp* self )
	{
		// The element count sits at offset 16 of the collection, which lht and lip also read.
		return *( int* )(( byte* )self + 16 );
	}

	internal static unsafe void* lii( CVirtualizerSortedFlexCollection* self, void* pItem )
	{
		return pItem;
	}

	internal static unsafe void _DeleteTree( void* lpv )
	{
	}

	internal static unsafe void lil( CVirtualizerSortedFlexCollection* self )
	{
		fri(( CFlexCollection* )self );
	}

	/// <summary>
	/// Calls jzu on every tree in the collection embedded at offset 4; its count at offset 20 is
	/// that collection's own offset 16.
	/// </summary>
	internal static unsafe void lip( CVirtualizer* self )
	{
		int count = *( int* )(( byte* )self + 20 );
		int index = 0;
		if ( 0 < count )
		{
			CVirtualizer* trees = ( CVirtualizer* )(( byte* )self + 4 );
			do
			{
				jzu(( CTLTree* )frt(( CFlexCollection* )trees, index ) );
				index++;
			}
			while ( index < count );
		}
	}

	/// <summary>
	/// Orders keys by their pointer values read as signed ints: equal gives 0, key1 greater gives
	/// 1, anything else -1.
	/// </summary>
	internal static unsafe int lis( CVirtualizerSortedFlexCollection* self, void* key1, void* key2 )
	{
		if ( ( int )key1 == ( int )key2 )
		{
			return 0;
		}
		int result = 1;
		if ( ( int )key1 <= ( int )key2 )
		{
			result = -result;
		}
		return result;
	}

	[return: MarshalAs( UnmanagedType.U1 )]
	internal static unsafe bool liw( TTList* self, CTLTreeItem* pParent )
	{
		// A null parent is never treated as visible.
		if ( pParent == null )
		{
			return false;
		}
		if ( ( int )gxu(( CTListSubject* )(( byte* )self + 4 ) ) == ( int )pParent )
		{
			return true;
		}
		// Beyond the root, the parent counts only when lja maps it to itself and liz holds for it.
		CTLTreeItem* visibleParent = lja( self, pParent );
		if ( visibleParent != null && visibleParent == pParent && liz( self, ( CTreeItem* )pParent ) )
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Returns 0 for items with no tree. Returns 1 when the tree field at offset 96 or the list
	/// field at offset 112 is nonzero. Otherwise returns 1 only when the low four bits of the
	/// item's int at offset 56 are clear and jga on its byte at offset 54 returns 0.
	/// </summary>
	internal static unsafe int ltq( TTList* self, CTreeItem* treeItem )
	{
		int result;
		CTree* tree = fuo( treeItem );
		if ( tree == null )
		{
			result = 0;
		}
		else if ( *( int* )(( byte* )tree + 96 ) == 0 && *( int* )(( byte* )self + 112 ) == 0 )
		{
			if ( ( *( int* )(( byte* )treeItem + 56 ) & 15 ) == 0 && jga(( CTListSubject* )self, *(( byte* )treeItem + 54 ) ) == 0 )
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
		}
		else
		{
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Walks from pItem up to the list root and returns the highest ancestor below the root for
	/// which liz is false, or pItem itself if liz holds for every ancestor. For item→A→B→root with
	/// liz(A) false and liz(B) true, it returns A. Null comes back for a null item, the root
	/// itself, or a chain that ends before reaching the root.
	/// </summary>
	internal static unsafe CTLTreeItem* lja( TTList* self, CTLTreeItem* pItem )
	{
		CTreeItem* root = gxu(( CTListSubject* )(( byte* )self + 4 ) );
		if ( pItem != null && ( int )root != ( int )pItem )
		{
			CTreeItem* parent = kiv(( CTreeItem* )pItem );
			if ( parent == null )
			{
				return null;
			}
			CTreeItem* result = ( CTreeItem* )pItem;
			while ( root != parent )
			{
				if ( parent == null )
				{
					return null;
				}
				if ( !liz( self, parent ) )
				{
					result = parent;
				}
				parent = kiv( parent );
			}
			// Only reachable with a null root, where the loop stops on the first null parent.
			if ( parent == null )
			{
				return null;
			}
			return ( CTLTreeItem* )result;
		}
		return null;
	}

	/// <summary>
	/// Maps the item through lja first; without a mapped item it returns the list's item 0.
	/// Otherwise it tries lje, then falls back to ljc.
	/// </summary>
	internal static unsafe CTLTreeItem* lji( TTList* self, CTLTreeItem* pItem )
	{
		pItem = lja( self, pItem );
		if ( pItem == null )
		{
			return ( CTLTreeItem* )ixi( self, 0 );
		}
		CTLTreeItem* pItem2 = lje( self, pItem, true );
		if ( pItem2 == null )
		{
			pItem2 = ljc( self, pItem, true, true );
		}
		return pItem2;
	}

	internal static unsafe int ljj( CTreeItem* self )
	{
		int result;
		if ( fuo( self ) != null )
		{
			// Delegates to kcf on the item's own tree; items with no tree yield 1.
			result = kcf( fuo( self ), self );
		}
		else
		{
			result = 1;
		}
		return result;
	}

	internal static unsafe int ljp( CTListCollapseOneTreeForwardVisitor* self, CTreeItem* TreeItem )
	{
		ljo(( CTListCollapseVisitor* )self, TreeItem );
		// Collapses the item first, then tells the walk to continue (1) only when ljj reports 0.
		return ( ljj( TreeItem ) == 0 ) ? 1 : 0;
	}

	internal static unsafe CTreeItem* ljs( CFindTreeItemByIndexVisitor* self )
	{
		return ( CTreeItem* )*( int* )(( byte* )self + 20 );
	}

	/// <summary>
	/// Visitor state: offset 8 is the direction, 12 the target index, 16 the running index and 20
	/// the found item. The running index steps by one before each comparison. For example, from a
	/// start of 5 moving forward to target 7, the second item visited reaches 7, gets stored, and 0
	/// stops the walk.
	/// </summary>
	internal static unsafe int ljv( CFindTreeItemByIndexVisitor* self, CTreeItem* TreeItem )
	{
		if ( *( int* )(( byte* )self + 8 ) != 0 )
		{
			*( int* )(( byte* )self + 16 ) = *( int* )(( byte* )self + 16 ) + 1;
			int current = *( int* )(( byte* )self + 16 );
			if ( *( int* )(( byte* )self + 12 ) == current )
			{
				*( int* )(( byte* )self + 20 ) = ( int )TreeItem;
				return 0;
			}
		}
		else
		{
			*( int* )(( byte* )self + 16 ) = *( int* )(( byte* )self + 16 ) - 1;
			int idxClosest = *( int* )(( byte* )self + 16 );
			if ( *( int* )(( byte* )self + 12 ) == idxClosest )
			{
				*( int* )(( byte* )self + 20 ) = ( int )TreeItem;
				return 0;
			}
		}
		return 1;
	}

	/// <summary>
	/// Seeds the running index with the closest known index. The direction is forward only when the
	/// target lies above it, so an equal target counts as backward.
	/// </summary>
	internal static unsafe void ljx( CFindTreeItemByIndexVisitor* self, int idxClosest )
	{
		*( int* )(( byte* )self + 16 ) = idxClosest;
		bool forward = *( int* )(( byte* )self + 12 ) > idxClosest;
		*( int* )(( byte* )self + 8 ) = ( forward ? 1 : 0 );
	}

	internal static unsafe int ljy( CFindTreeItemByIndexVisitor* self, int lNotificationData )
	{
		if ( lNotificationData != 0 )
		{
			// Nonzero notification data is passed to gcy along with the handle at offset 24 and
			// the target index; the walk always continues.
			gcy( *( int* )(( byte* )self + 24 ), lNotificationData, *( int* )(( byte* )self + 12 ) );
		}
		return 1;
	}

	/// <summary>
	/// Skips whole index ranges instead of single items; a range lFrom..lTo moves the running index
	/// by its length. If the target falls inside, the tree from fuh goes to offset 28 and the local
	/// index to offset 32.
	/// </summary>
	internal static unsafe int lkc( CFindParentItemByIndexVisitor* self, CTree* Tree, int lFrom, int lTo )
	{
		if ( *( int* )(( byte* )self + 8 ) != 0 )
		{
			int current = *( int* )(( byte* )self + 16 );
			// Forward example: running 10, range 3..7 covers running indices 11..15, so next is
			// 15; target 12 maps to 3 + (12 - 10) - 1 = 4.
			int next = lTo + ( current - lFrom ) + 1;
			int target = *( int* )(( byte* )self + 12 );
			if ( target <= next )
			{
				*( int* )(( byte* )self + 28 ) = (int)fuh( Tree );
				*( int* )(( byte* )self + 32 ) = lFrom + ( target - current ) - 1;
				return 0;
			}
			*( int* )(( byte* )self + 16 ) = next;
		}
		else
		{
			int current = *( int* )(( byte* )self + 16 );
			// Backward example: running 20, range 3..7 covers 19 down to 15, so next is 15; target
			// 17 maps to 7 + (17 - 20) + 1 = 5.
			int next = lFrom + ( current - lTo ) - 1;
			int target = *( int* )(( byte* )self + 12 );
			if ( target >= next )
			{
				*( int* )(( byte* )self + 28 ) = (int)fuh( Tree );
				*( int* )(( byte* )self + 32 ) = lTo + ( target - current ) + 1;
				return 0;
			}
			*( int* )(( byte* )self + 16 ) = next;
		}
		return 1;
	}

	internal static unsafe void lke( CTListGrid* self, int lRow, [MarshalAs( UnmanagedType.U1 )] bool bSelect )
	{
		if ( bSelect )
		{
			gbp(( CGridSelection* )(( byte* )self + 168 ), lRow );
		}
		else
		{
			gbq(( CGridSelection* )(( byte* )self + 168 ), lRow );
		}
	}

	internal static unsafe int lkg( CChildrenSelectionVisitor* self, CTree* objTree, int lFrom, int lTo )
	{
		// Applies the selection value at offset 8 to the whole range in the tree's selection at
		// offset 72 and never stops the walk.
		icg(( CVirtSelection* )(( byte* )objTree + 72 ), lFrom, lTo, *( int* )(( byte* )self + 8 ) );
		return 1;
	}

	/// <summary>
	/// Offset 12 is a limit on selected items (-1 for none) and offset 16 the count done so far. A
	/// range that would pass the limit is cut short and the walk stops (0).
	/// </summary>
	internal static unsafe int lkk( CItemSelectionVisitor* self, CTree* objTree, int lFrom, int lTo )
	{
		int result = 1;
		int limit = *( int* )(( byte* )self + 12 );
		if ( -1 != limit )
		{
			int done = *( int* )(( byte* )self + 16 );
			if ( lTo + ( done - lFrom ) + 1 > limit )
			{
				// Example: limit 10, done 7 and range 20..29 would total 17, so lTo becomes 20 + 3
				// - 1 = 22 and done ends at 10. The lower bound of lFrom means at least one item
				// is still selected.
				int last = lFrom + ( limit - done ) - 1;
				int newTo;
				if ( lFrom > last )
				{
					newTo = lFrom;
				}
				else
				{
					newTo = last;
				}
				lTo = newTo;
				result = 0;
			}
		}
		icg(( CVirtSelection* )(( byte* )objTree + 72 ), lFrom, lTo, *( int* )(( byte* )self + 8 ) );
		*( int* )(( byte* )self + 16 ) = *( int* )(( byte* )self + 16 ) + ( lTo - lFrom + 1 );
		return result;
	}

	internal static unsafe int lko( CTGRowsSelectionVisitor* self, CTreeItem* rTreeItem )
	{
		// Stops when the count done (offset 24) has reached the limit (offset 20).
		if ( *( int* )(( byte* )self + 20 ) == *( int* )(( byte* )self + 24 ) )
		{
			return 0;
		}
		int row = ixg(( TTList* )*( int* )(( byte* )self + 16 ), rTreeItem );
		// The list row from ixg is shifted by one to get the grid row, matching the +1 used in
		// lkp.
		lke(( CTListGrid* )*( int* )(( byte* )self + 12 ), row + 1, *(( byte* )self + 8 ) != 0 );
		*( int* )(( byte* )self + 24 ) = *( int* )(( byte* )self + 24 ) + 1;
		return 1;
	}

	internal static unsafe int lkp( CTGRowsSelectionVisitor* self, CTree* objTree, int lFrom, int lTo )
	{
		int result = 1;
		// Same truncation rule as lkk, with the limit at offset 20 and the done count at offset
		// 24.
		int limit = *( int* )(( byte* )self + 20 );
		if ( -1 != limit )
		{
			int done = *( int* )(( byte* )self + 24 );
			if ( lTo + ( done - lFrom ) + 1 > limit )
			{
				int last = lFrom + ( limit - done ) - 1;
				int newTo;
				if ( lFrom > last )
				{
					newTo = lFrom;
				}
				else
				{
					newTo = last;
				}
				lTo = newTo;
				result = 0;
			}
		}
		// Grid rows run from lFrom + 1 to lTo + 1, matching the +1 applied in lko. Grid row 0 is
		// excluded from tree indices.
		icg(( CVirtSelection* )(( byte* )objTree + 72 ), lFrom, lTo, ( int )*(( byte* )self + 8 ) );
		int lastRow = lTo + 1;
		int i = lFrom + 1;
		if ( i <= lastRow )
		{
			int* grid = ( int* )(( byte* )self + 12 );
			do
			{
				lke(( CTListGrid* )*grid, i, *(( byte* )self + 8 ) != 0 );
				i++;
			}
			while ( i <= lastRow );
		}
		*( int* )(( byte* )self + 24 ) = *( int* )(( byte* )self + 24 ) + ( lTo - lFrom + 1 );
		return result;
	}

	internal static short GetKeyWinState()
	{
		// GetKeyState is negative while the key is down; Ctrl (VK 17) adds 8, Shift (16) adds 4
		// and Alt (18) adds 32, so Ctrl+Shift gives 12.
		int control = ( GetKeyState( 17 ) < 0 ) ? 8 : 0;
		short state = ( short )control;
		int shift = ( GetKeyState( 16 ) < 0 ) ? 4 : 0;
		state = ( short )( state | ( short )shift );
		int alt = ( GetKeyState( 18 ) < 0 ) ? 32 : 0;
		return ( short )( state | alt );
	}

	internal static short GetKeyState()
	{
		int shift = ( GetKeyState( 16 ) < 0 ) ? 1 : 0;
		int control = ( GetKeyState( 17 ) < 0 ) ? 1 : 0;
		int alt = ( GetKeyState( 18 ) < 0 ) ? 1 : 0;
		// Packs Alt, Ctrl and Shift into bits 2, 1 and 0, so Ctrl+Alt gives 6.
		return ( short )(( alt * 2 + control ) * 2 + shift );
	}

	internal static unsafe char* AnsiToWCharHlp( char* lpw, sbyte* lpa, int nChars )
	{
		if ( lpa == null )
		{
			return null;
		}
		*( short* )lpw = 0;
		MultiByteToWideChar( 0U, 0U, lpa, -1, lpw, nChars );
		return lpw;
	}

	internal static unsafe sbyte* WCharToMByteHlp( sbyte* lpa, char* lpw, int nChars )
	{
		if ( lpw != null && lpa != null )
		{
			*lpa = 0;
			WideCharToMultiByte( 0U, 0U, lpw, -1, lpa, nChars, null, null );
			return lpa;
		}
		return null;
	}

	internal static unsafe void ExtTextOutEx( CDCX* dc, CRect* rect )
	{
		ExtTextOutEx( eim( dc ), rect );
	}

	internal static unsafe void ExtTextOutEx( HDC__* hdc, CRect* rect )
	{
		// Fills the rectangle with the DC's current background color through a temporary brush,
		// which is deleted right after.
		HBRUSH__* brush = CreateSolidBrush( GetBkColor( hdc ) );
		FillRect( hdc, ( tagRECT* )rect, brush );
		DeleteObject(( void* )brush );
	}

	internal static unsafe void DrawBorderHlp( CDCX* dc, CRect* rc, int lWidth, uint clr )
	{
		// A color with bit 0x2000000 set draws no border.
		if ( ( clr & 0x2000000U ) == 0U )
		{
			// Pen style 6 is PS_INSIDEFRAME, which keeps the line inside the rectangle. Stock
			// object 5 is NULL_BRUSH, so Rectangle draws only the outline.
			HPEN__* pen = CreatePen( 6, lWidth, clr );
			HBRUSH__* brush = ( HBRUSH__* )GetStockObject( 5 );
			HBRUSH__* oldBrush = ( HBRUSH__* )SelectObject( eim( dc ), ( void* )brush );
			HPEN__* oldPen = ( HPEN__* )SelectObject( eim( dc ), ( void* )pen );
			lkr( dc, ( tagRECT* )rc );
			// The old pen and brush are restored before the pen is deleted, since a GDI object
			// should not be deleted while selected into a DC.
			SelectObject( eim( dc ), ( void* )oldPen );
			SelectObject( eim( dc ), ( void* )oldBrush );
			if ( pen != null )
			{
				DeleteObject(( void* )pen );
			}
		}
	}

	internal static unsafe int lkr( CDCX* self, tagRECT* lpRect )
	{
		// Draws with the HDC stored at offset 4 of the wrapper, passing left, top, right and
		// bottom.
		return Rectangle(( HDC__* )*( int* )(( byte* )self + 4 ), *( int* )lpRect, *( int* )(( byte* )lpRect + 4 ), *( int* )(( byte* )lpRect + 8 ), *( int* )(( byte* )lpRect + 12 ) );
	}

	/// <summary>
	/// Mixes a buffer into the 4 bytes at self. It runs 2 * max(4, nBuf) steps, cycling over the 4
	/// state bytes and the nBuf buffer bytes. With nBuf 3 that is 8 steps, touching each state byte
	/// twice; with nBuf 6, 12 steps and three times each.
	/// </summary>
	internal static unsafe void lks( WelveNix* self, void* pBuf, int nBuf )
	{
		int keyIndex = 0;
		int bufIndex = 0;
		int count = 4;
		if ( 4 < nBuf )
		{
			count = nBuf;
		}
		count *= 2;
		byte seed = 90;
		if ( count != 0 )
		{
			do
			{
				count--;
				byte current = *(( byte* )self + keyIndex );
				// The running seed adds the current state byte, then rotates left by two bits; the
				// state byte then loses (buffer byte XOR seed).
				seed = ( byte )( current + seed );
				seed = ( byte )(( byte )( seed << 2 ) | seed >> 6 );
				*( sbyte* )(( byte* )self + keyIndex ) = ( sbyte )( current - ( *(( byte* )pBuf + bufIndex ) ^ seed ) );
				bufIndex++;
				keyIndex++;
				if ( bufIndex >= nBuf )
				{
					bufIndex = 0;
				}
				if ( ( uint )keyIndex >= 4U )
				{
					keyIndex = 0;
				}
			}
			while ( count != 0 );
		}
	}

	/// <summary>
	/// Copy-constructs: capacity at offset 4 is zeroed so llq starts from inline storage, then
	/// other's count words are loaded as count*4 bytes.
	/// </summary>
	[SpecialName]
	internal static unsafe @ulong* lkt( @ulong* self, @ulong* other )
	{
		*( int* )(( byte* )self + 72 ) = 0;
		*( int* )(( byte* )self + 4 ) = 0;
		llq( self, ( void* )lku( other ), ( uint )( *( int* )other << 2 ) );
		return self;
	}

	internal static unsafe uint* lku( @ulong* self )
	{
		byte* data;
		// Up to 16 words the digits live inline from offset 8 (through offset 71); above that,
		// offset 8 holds a heap pointer.
		if ( ( uint )*( int* )(( byte* )self + 4 ) > 16U )
		{
			data = ( byte* )*( int* )(( byte* )self + 8 );
		}
		else
		{
			data = ( byte* )self + 8;
		}
		return ( uint* )data;
	}

	internal static unsafe void MakeNormalString( char* str )
	{
		int length = lstrlenW( str );
		int index = 0;
		if ( 0 < length )
		{
			do
			{
				*( short* )(( byte* )str + index * 2 ) = ( short )( *( ushort* )(( byte* )str + index * 2 ) ^ 65437 );
				index++;
			}
			while ( index < length );
		}
	}

	[return: MarshalAs( UnmanagedType.U1 )]
	internal static unsafe bool lkx( ATL.ar* str1, ATL.ar* str2 )
	{
		char* text = ( char* )*( int* )str2;
		int compared = fjc( str1, text );
		// True when fjc reports a nonzero result comparing str1 with the character pointer held in
		// str2's first field.
		bool result = ( compared != 0 ) ? true : false;
		return result;
	}

	internal static unsafe modulo* lky( modulo* self, @ulong* m )
	{
		lkt(( @ulong* )self, m );
		return self;
	}

	internal static unsafe @ulong* lkt( @ulong* self, void* pVal, uint sz )
	{
		*( int* )(( byte* )self + 72 ) = 0;
		*( int* )(( byte* )self + 4 ) = 0;
		llq( self, pVal, sz );
		return self;
	}

	internal static unsafe void lkz( modulo* self )
	{
		llm(( @ulong* )self );
	}

	/// <summary>
	/// Assigns without resetting capacity, so any storage already held is reused by llq.
	/// </summary>
	internal static unsafe @ulong* lla( @ulong* self, @ulong* other )
	{
		llq( self, ( void* )lku( other ), ( uint )( *( int* )other << 2 ) );
		return self;
	}

	[return: MarshalAs( UnmanagedType.U1 )]
	internal static unsafe bool lld( @ulong* x, @ulong* y )
	{
		int compared = llt( x, y );
		// True when llt finds the two values unequal.
		bool result = ( compared != 0 ) ? true : false;
		return result;
	}

	/// <summary>
	/// Parses hex digits from the last character backward into wArr, low nibble first, so the bytes
	/// come out little-endian. The buffer is zeroed first, and the return is the number of
	/// completed bytes. For "1A2", byte 0 becomes 0xA2 and byte 1 gets 0x01, but the result is 1.
	/// </summary>
	internal static unsafe uint StrToBytes( char* szStr, void* wArr, uint uSz )
	{
		memset( wArr, 0, uSz );
		int length = lstrlenW( szStr );
		uint written = 0U;
		uint shift = 0U;
		if ( length > 0 )
		{
			do
			{
				length--;
				if ( written >= uSz )
				{
					break;
				}
				// Digits '0'-'9' map to 0-9 and 'A' maps to 17 - 7 = 10.
				char digit = ( char )( *( ushort* )(( byte* )szStr + length * 2 ) - 48U );
				if ( digit > 9U )
				{
					digit = ( char )( digit - 7U );
				}
				*( sbyte* )(( byte* )wArr + ( int )written ) = ( sbyte )( digit << ( int )shift | *(( byte* )wArr + ( int )written ) );
				shift += 4U;
				if ( shift >= 8U )
				{
					shift = 0U;
					written += 1U;
				}
			}
			while ( length > 0 );
		}
		return written;
	}

	internal static unsafe uint lli( @ulong* self, uint pos )
	{
		int result;
		if ( pos < ( uint )*( int* )self )
		{
			// Positions at or above the count read as 0, so shorter numbers act zero-extended in
			// llt, llu and llv.
			result = *( int* )(( byte* )lku( self ) + ( int )( pos * 4U ) );
		}
		else
		{
			result = 0;
		}
		return ( uint )result;
	}

	internal static unsafe void llj( @ulong* self, @ulong* u )
	{
		// When self is at least u, it is replaced by self - u; otherwise it is left unchanged.
		if ( llt( self, u ) >= 0 )
		{
			llv( self, u );
		}
	}

	internal static unsafe void llm( @ulong* self )
	{
		// Heap storage exists only above 16 words; after this, both count and capacity are zero.
		if ( ( uint )*( int* )(( byte* )self + 4 ) > 16U )
		{
			loa(( void* )*( int* )(( byte* )self + 8 ) );
		}
		*( int* )(( byte* )self + 4 ) = 0;
		*( int* )self = 0;
	}

	internal static unsafe void lln( @ulong* self )
	{
		int count = *( int* )self;
		// The top-word pointer is formed before the count check but read only when the count is
		// nonzero. The loop trims zero words until the top word is nonzero, so a value of zero
		// ends with count 0.
		uint* word = ( uint* )(( byte* )lku( self ) + count * 4 - 4 );
		if ( count != 0 )
		{
			while ( *( int* )word == 0 )
			{
				*( int* )self = *( int* )self - 1;
				word--;
				if ( *( int* )self == 0 )
				{
					break;
				}
			}
		}
	}

	[return: MarshalAs( UnmanagedType.U1 )]
	internal static unsafe bool llo( @ulong* self, uint size )
	{
		if ( size > ( uint )*( int* )(( byte* )self + 4 ) )
		{
			if ( size > 16U )
			{
				// A size above 0x3FFFFFFF saturates the byte count to uint.MaxValue instead of
				// wrapping to a small allocation.
				uint bytes = ( size <= 1073741823U ) ? ( size << 2 ) : uint.MaxValue;
				uint* data = ( uint* )lod( bytes );
				if ( data == null )
				{
					return false;
				}
				// Live words are copied out of the old storage before an older heap block is
				// freed; on allocation failure it returns false with self unchanged.
				memmove(( void* )data, ( void* )lku( self ), ( uint )( *( int* )self << 2 ) );
				if ( ( uint )*( int* )(( byte* )self + 4 ) > 16U )
				{
					loa(( void* )*( int* )(( byte* )self + 8 ) );
				}
				*( int* )(( byte* )self + 8 ) = ( int )data;
			}
			*( int* )(( byte* )self + 4 ) = ( int )size;
		}
		uint used = ( uint )*( int* )self;
		if ( used < size )
		{
			// Zeroes the words from the current count up to size, so callers can raise the count
			// over clean words.
			memset(( void* )(( byte* )lku( self ) + ( int )( used * 4U ) ), 0, size - used << 2 );
		}
		return true;
	}

	[return: MarshalAs( UnmanagedType.U1 )]
	internal static unsafe bool llp( @ulong* self, uint pos, uint val )
	{
		// Writing 0 into an existing word retrims; writing 0 past the count is a no-op, since
		// those words already read as 0.
		if ( pos < ( uint )*( int* )self )
		{
			*( int* )(( byte* )lku( self ) + ( int )( pos * 4U ) ) = ( int )val;
			if ( val == 0U )
			{
				lln( self );
			}
		}
		else if ( val != 0U )
		{
			// Example: with count 2, writing 7 at position 5 grows to 6 words; llo zeroes words
			// 2-4 and the count becomes 6.
			uint newCount = pos + 1U;
			if ( !llo( self, newCount ) )
			{
				return false;
			}
			*( int* )(( byte* )lku( self ) + ( int )( pos * 4U ) ) = ( int )val;
			*( int* )self = ( int )newCount;
		}
		return true;
	}

	[return: MarshalAs( UnmanagedType.U1 )]
	internal static unsafe bool llq( @ulong* self, void* pVal, uint sz )
	{
		// Bytes round up to whole words, e.g. sz 5 gives 2 words.
		uint words = sz + 3U >> 2;
		if ( words != 0U )
		{
			*( int* )self = ( int )words - 1;
			if ( !llo( self, words ) )
			{
				return false;
			}
			memmove(( void* )lku( self ), pVal, sz );
		}
		*( int* )self = ( int )words;
		// sz 0 leaves count 0; otherwise trimming drops high zero words from the input.
		lln( self );
		return true;
	}

	/// <summary>
	/// Returns the bit length: the highest set bit's position plus one, or 0 for zero. For the
	/// single word 5, bit 2 is found with bit = 3 and index = 0, giving 3.
	/// </summary>
	internal static unsafe uint llr( @ulong* self )
	{
		uint word = 0U;
		uint bit = 0U;
		uint index = ( uint )*( int* )self;
		while ( index > 0U || bit != 0U )
		{
			if ( bit == 0U )
			{
				index--;
				word = ( uint )*( int* )(( byte* )lku( self ) + ( int )( index * 4U ) );
				bit = 32U;
			}
			uint next = bit - 1U;
			if ( ( 1 << ( int )next & ( int )word ) != 0 )
			{
				break;
			}
			bit = next;
		}
		return index * 32U + bit;
	}

	/// <summary>
	/// Finds the highest set bit; the return is a single-bit mask within its word, and *rNum
	/// receives that word's index. Both are 0 for a zero value.
	/// </summary>
	internal static unsafe uint lls( @ulong* self, uint* rNum )
	{
		*( int* )rNum = *( int* )self;
		uint word = 0U;
		uint mask = 0U;
		while ( true )
		{
			uint index = ( uint )*( int* )rNum;
			if ( index == 0U && mask == 0U )
			{
				break;
			}
			if ( mask == 0U )
			{
				uint previous = index - 1U;
				*( int* )rNum = ( int )previous;
				word = ( uint )*( int* )(( byte* )lku( self ) + ( int )( previous * 4U ) );
				mask = 2147483648U;
			}
			if ( ( mask & word ) != 0U )
			{
				break;
			}
			mask >>= 1;
		}
		return mask;
	}

	internal static unsafe int llt( @ulong* self, @ulong* op )
	{
		uint length = ( uint )*( int* )op;
		uint ownLength = ( uint )*( int* )self;
		// Comparing counts first is valid only because lln keeps both values free of high zero
		// words; equal counts are compared from the top word down.
		if ( ownLength > length )
		{
			return 1;
		}
		if ( ownLength < length )
		{
			return -1;
		}
		if ( length != 0U )
		{
			do
			{
				length -= 1U;
				uint mine = lli( self, length );
				uint theirs = lli( op, length );
				if ( mine > theirs )
				{
					return 1;
				}
				if ( mine < theirs )
				{
					return -1;
				}
			}
			while ( length != 0U );
		}
		return 0;
	}

	[return: MarshalAs( UnmanagedType.U1 )]
	internal static unsafe bool llu( @ulong* self, @ulong* other )
	{
		uint count = ( uint )*( int* )self;
		uint otherCount = ( uint )*( int* )other;
		if ( otherCount > count )
		{
			if ( !llo( self, otherCount ) )
			{
				return false;
			}
			count = otherCount;
			*( int* )self = ( int )otherCount;
		}
		uint carry = 0U;
		uint index = 0U;
		// The loop runs one word past count so a final carry lands in a new word; llp ignores a
		// carry of 0.
		if ( 0U < count + 1U )
		{
			do
			{
				// Carry is detected by unsigned wraparound in two steps. For example, 0xFFFFFFFF
				// plus 1 gives word 0 (which llp trims away) and carry 1, which then becomes word
				// 1, yielding 2^32.
				uint sum = lli( self, index ) + carry;
				carry = ( uint )( sum < carry ? 1 : 0 );
				uint addend = lli( other, index );
				sum = addend + sum;
				carry = ( uint )( sum < addend ? 1 : 0 ) + carry;
				if ( !llp( self, index, sum ) )
				{
					return false;
				}
				index += 1U;
			}
			while ( index < count + 1U );
		}
		return true;
	}

	internal static unsafe void llv( @ulong* self, @ulong* other )
	{
		uint borrow = 0U;
		uint count = ( uint )*( int* )self;
		uint index = 0U;
		if ( 0U < count )
		{
			do
			{
				// Runs only over self's words, so other must be at most self, as llj checks. When
				// other's word plus the borrow wraps, the word and the borrow stay as they are,
				// which is the effect of subtracting exactly 2^32 at this position.
				uint subtrahend = lli( other, index ) + borrow;
				if ( subtrahend >= borrow )
				{
					uint minuend = lli( self, index );
					uint difference = minuend - subtrahend;
					borrow = ( uint )( difference > minuend ? 1 : 0 );
					llp( self, index, difference );
				}
				index += 1U;
			}
			while ( index < count );
		}
	}
}
