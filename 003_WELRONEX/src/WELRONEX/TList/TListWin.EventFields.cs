using System;

namespace WELRONEX.TList
{
	public partial class TListWin
	{
		// Backing fields of the control's events; the add and remove accessors and the raise_
		// methods in TListWin.Events.cs and TListWin.NativeSinks.cs combine and call them.
		private ExpandCollapseHandler lrm;
		private ExpandCollapseHandler lrn;
		private ItemClickHandler lro;
		private ItemClickHandler lrp;
		private GridCellClickHandler lrq;
		private GridCornerTitleClickHandler lrr;
		private GridColumnTitleClickHandler lrs;
		private GridRowTitleClickHandler lrt;
		private GridCellClickHandler lru;
		private EventHandler lrv;
		private EventHandler lrw;
		private EventHandler lrx;
		private ItemClickHandler lry;
		private ItemClickHandler lrz;
		private ItemClickHandler lsa;
		private ItemClickHandler lsb;
		private ScrollHandler lsc;
		private ScrollHandler lsd;
		private ItemEditingRequestHandler lse;
		private ItemEditingCompleteHandler lsf;
		private ItemEditingKeyHandler lsg;
		private ItemEditingKeyHandler lsh;
		private ItemEditingKeyPressHandler lsi;
		private ItemEditingChangeHandler lsj;
		private ItemQueryDataHandler lsk;
		private AutoDragRequestHandler lsl;
		private AutoDragCompleteHandler lsm;
		private AutoDropRequestHandler lsn;
		private GCEditingRequestHandler lso;
		private GCEditingCompleteHandler lsp;
		private GCEditingKeyHandler lsq;
		private GCEditingKeyHandler lsr;
		private GCEditingKeyPressHandler lss;
		private GCEditingChangeHandler lst;
		private TitlesResizeHandler lsu;
		private ItemActivateHandler lsv;
		private ItemDeactivateHandler lsw;
		private GCActivateHandler lsx;
		private GCDeactivateHandler lsy;
		private GRActivateHandler lsz;
		private GRDeactivateHandler lta;
		private ShowTooltipHandler ltb;
		private BeforeItemDeactivateHandler ltc;
		private BeforeGCDeactivateHandler ltd;
		private BeforeGRDeactivateHandler lte;
	}
}
