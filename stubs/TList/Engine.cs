// Stand-in for the tree-list's native engine (compiled C++ not in the repository): the native functions
// and globals the code calls and no file defines. Neutral results (0, false, null), no logic.
internal partial class Module1
{
	/// <summary>
	/// Returns 0 and leaves the date unwritten, where MFC's helper stores the OLE date and returns
	/// nonzero when the parts form a valid date.
	/// </summary>
	internal static unsafe int _AfxOleDateFromTm(ushort a0, ushort a1, ushort a2, ushort a3, ushort a4, ushort a5, double* a6) => default;
	internal static unsafe int alj;
	internal static unsafe int alk;
	internal static unsafe int all;
	internal static unsafe int alm;
	internal static unsafe int aln;
	internal static unsafe int alo;
	internal static unsafe bool awu;
	internal static unsafe void* ayo;
	internal static unsafe int ayp;
	internal static unsafe int bni;
	internal static unsafe uint bsm;
	internal static unsafe uint bsn;
	internal static unsafe uint bso;
	internal static unsafe CAttribute* cdr;
	internal static unsafe CAttribute* cek;
	internal static unsafe CAttribute* cel;
	internal static unsafe void CellMetrics2SI(CellMetricsPtrBase* a0, void* a1) { }
	internal static unsafe void CellMetricsPtr2SI(CellMetricsPtrBase* a0, void* a1) { }
	internal static unsafe CAttribute* cen;
	internal static unsafe CAttribute* ceo;
	internal static unsafe CAttribute* cep;
	internal static unsafe CAttribute* ceq;
	internal static unsafe CAttribute* cer;
	internal static unsafe CAttribute* ces;
	internal static unsafe CAttribute* cew;
	internal static unsafe CAttribute* cex;
	internal static unsafe CAttribute* cey;
	internal static unsafe CAttribute* cez;
	internal static unsafe CAttribute* cfa;
	internal static unsafe CAttribute* cfb;
	internal static unsafe CAttribute* cfo;
	internal static unsafe CAttribute* cfp;
	internal static unsafe CAttribute* cfq;
	internal static unsafe CAttribute* cfu;
	internal static unsafe CAttribute* cfx;
	internal static unsafe CAttribute* cgh;
	internal static unsafe CAttribute* cgi;
	internal static unsafe CAttribute* cgj;
	internal static unsafe CAttribute* cgk;
	internal static unsafe CAttribute* cgl;
	internal static unsafe CAttribute* cgm;
	internal static unsafe CAttribute* cgn;
	internal static unsafe CAttribute* cgo;
	internal static unsafe CAttribute* cgp;
	internal static unsafe CAttribute* cgq;
	internal static unsafe CAttribute* cgr;
	internal static unsafe CAttribute* cgs;
	internal static unsafe int CheckPaletteDevice() => default;
	internal static unsafe int chg;
	internal static unsafe int chh;
	internal static unsafe int chi;
	internal static unsafe int chj;
	internal static unsafe int chk;
	internal static unsafe int chl;
	internal static unsafe int chm;
	internal static unsafe int chn;
	internal static unsafe int cho;
	internal static unsafe int chp;
	internal static unsafe int chq;
	internal static unsafe int ConvertObsoleteDataType(ushort a0) => default;
	internal static unsafe int CopyBeforeItemFromItem(CVirtualizer* a0, CTLTree* a1, int a2, CTLTreeItem* a3, int a4) => default;
	internal static unsafe CTree* CreateTree(CTree* a0, CTreeItem* a1) => default;
	internal static unsafe CTree* CreateTree(CTree* a0, CTreeItem* a1, CVirtualizer* a2) => default;
	internal static unsafe int cxg;
	internal static unsafe int cxz;
	internal static unsafe int cyb;
	internal static unsafe void DrawBottomRightBorder(CBorderCellMetric* a0, CDCX* a1) { }
	internal static unsafe void DrawRect(CDCX* a0, uint a1, CRect* a2) { }
	internal static unsafe void DrawThreeDBorder(CBorderCellMetric* a0, CDCX* a1) { }
	internal static unsafe void DrawTopLeftBorder(CBorderCellMetric* a0, CDCX* a1) { }
	internal static unsafe void dtl(ATL.at* a0, char* a1, int a2, ATL.IAtlStringMgr* a3) { }
	internal static unsafe ATL.at* dtl(ATL.at* a0, ATL.IAtlStringMgr* a1) => default;
	internal static unsafe ATL.at* dtn(ATL.at* a0, ATL.at* a1) => default;
	internal static unsafe void dto(ATL.at* a0, char* a1, int a2) { }
	internal static unsafe void dtp(ATL.at* a0) { }
	internal static unsafe void dtq(ATL.at* a0, int a1) { }
	internal static unsafe void dtu(ATL.at* a0, int a1) { }
	internal static unsafe void dtw(ATL.at* a0, int a1) { }
	internal static unsafe void dtz(ATL.CStringData* a0) { }
	internal static unsafe void dua(int a0) { }
	internal static unsafe void dvn(CRangeKey2* a0) { }
	internal static unsafe void dvo(CRangeArray2* a0) { }
	internal static unsafe void dxs(CCellID* a0) { }
	internal static unsafe void dyk(CViewInfo* a0) { }
	internal static unsafe bool eaw(TTList* a0, CCellID* a1) => default;
	internal static unsafe bool ebe(TTList* a0, CCellID* a1) => default;
	internal static unsafe bool ebg(TTList* a0, CTLTreeItem* a1, CCellID* a2, bool a3) => default;
	internal static unsafe bool ebi(TTList* a0, CTLTreeItem* a1, CCellID* a2, bool a3) => default;
	internal static unsafe bool ebk(TTList* a0, CTLTreeItem* a1, CCellID* a2, bool a3) => default;
	internal static unsafe void ebp(co* a0) { }
	internal static unsafe void ebr(cq* a0, void* a1) { }
	internal static unsafe void ebs(cq* a0) { }
	internal static unsafe void ebw(cr* a0) { }
	internal static unsafe void eby(cs* a0) { }
	internal static unsafe void eca(cu* a0) { }
	internal static unsafe void ece(cz* a0) { }
	internal static unsafe void ecf(de* a0) { }
	internal static unsafe void ecm(dv* a0) { }
	internal static unsafe void eco(ed* a0) { }
	internal static unsafe void ecq(eg* a0) { }
	internal static unsafe void ecs(ei* a0) { }
	internal static unsafe void edh(co* a0, void* a1) { }
	internal static unsafe void edi(cr* a0, void* a1) { }
	internal static unsafe void edj(cs* a0, void* a1) { }
	internal static unsafe void edk(cu* a0, void* a1) { }
	internal static unsafe void edl(ev* a0) { }
	internal static unsafe void edm(dv* a0, void* a1) { }
	internal static unsafe void edn(ed* a0, void* a1) { }
	internal static unsafe void edo(eg* a0, void* a1) { }
	internal static unsafe void edq(ei* a0, void* a1) { }
	internal static unsafe nint edu(ATL.CStringData* a0) => default;
	internal static unsafe CCellID* efy(CTLView* a0, CITLView* a1) => default;
	internal static unsafe void egj(el* a0) { }
	internal static unsafe void egl(TStream* a0, ushort a1) { }
	internal static unsafe ushort egl(TStream* a0) => default;
	internal static unsafe void egn(TStream* a0, CImageList* a1) { }
	internal static unsafe void egn(TStream* a0, uint a1) { }
	internal static unsafe void egn(TStream* a0, CCellDef* a1) { }
	internal static unsafe void egn(TStream* a0, int a1) { }
	internal static unsafe void ego(TStream* a0, CVariant* a1) { }
	internal static unsafe CAttribute* egs(int a0, char* a1) => default;
	internal static unsafe CAttribute* egu(CAttributes* a0, char* a1) => default;
	internal static unsafe int eir(CPictureWrapperX* a0) => default;
	internal static unsafe int eis(CPictureWrapperX* a0) => default;
	internal static unsafe void eit(CPictureWrapperX* a0, CSize* a1) { }
	internal static unsafe void eiu(int a0, HDC__* a1, void* a2, int a3, int a4, int a5) { }
	internal static unsafe void eiv(int a0, HDC__* a1, void* a2, int a3, int a4) { }
	internal static unsafe int ejc(int a0, int a1, int a2) => default;
	internal static unsafe void ejd(int a0, void* a1) { }
	internal static unsafe void eje(int a0, int a1) { }
	internal static unsafe void ejf(TStream* a0, double a1) { }
	internal static unsafe void ejf(TStream* a0, float a1) { }
	internal static unsafe void ejk(int a0, ATL.ar* a1) { }
	internal static unsafe void ejw(int a0) { }
	internal static unsafe void ekp(huWCharProc* a0, uint a1) { }
	internal static unsafe void eld(CCellMetrics* a0) { }
	internal static unsafe void elj(CCellMetrics* a0) { }
	internal static unsafe void elk(CCellMetrics* a0, CDrawData* a1) { }
	internal static unsafe void eoe(de* a0, de* a1) { }
	internal static unsafe nint epc(CGrid* a0, int a1) => default;
	internal static unsafe TTList* epd(CTListGrid* a0) => default;
	internal static unsafe bool epe(CCellID* a0) => default;
	internal static unsafe void epf(CCellID* a0, CCellID* a1) { }
	internal static unsafe void epl(CCellID* a0) { }
	internal static unsafe CTLTreeItem* epm(CCellID* a0) => default;
	internal static unsafe void epn(CCellID* a0, CCellID* a1) { }
	internal static unsafe bool epo(CCellID* a0, CCellID* a1) => default;
	internal static unsafe void epp(CCellID* a0, CTLTreeItem* a1, int a2) { }
	internal static unsafe int epu(CCellID* a0) => default;
	internal static unsafe int epx(CCellID* a0) => default;
	internal static unsafe int epy(CCellID* a0) => default;
	internal static unsafe int eqa(CCellID* a0, CTListGrid* a1) => default;
	internal static unsafe int eqc(CCellID* a0, CTListGrid* a1) => default;
	internal static unsafe CAttribute* eqd(CCellID* a0, bool a1) => default;
	internal static unsafe void eqo(cq* a0, int a1) { }
	internal static unsafe void eqp(cu* a0, CTLTreeItem* a1) { }
	internal static unsafe void erh(CItemCell* a0, CMeasureData* a1) { }
	internal static unsafe void etg(hm* a0) { }
	internal static unsafe void eti(dz* a0) { }
	internal static unsafe void etj(hm* a0, CTreeColInnerTGCell* a1) { }
	internal static unsafe void etl(dz* a0, void* a1) { }
	internal static unsafe int etq(CFontWrapperX* a0) => default;
	internal static unsafe int etr(CFontWrapperX* a0) => default;
	internal static unsafe int ets(CFontWrapperX* a0) => default;
	internal static unsafe int ett(CFontWrapperX* a0) => default;
	internal static unsafe void ewa(du* a0) { }
	internal static unsafe void ewb(dw* a0, hb* a1) { }
	internal static unsafe void ewc(dw* a0) { }
	internal static unsafe void ewe(dx* a0) { }
	internal static unsafe void ewf(du* a0, void* a1) { }
	internal static unsafe void ewg(dx* a0, CEdObjCheckbox* a1) { }
	internal static unsafe void ewu(CTxtAndPicCell* a0, CDrawData* a1) { }
	internal static unsafe void exc(dd* a0, CSmartHDC* a1, ATL.ar* a2, CRect* a3) { }
	internal static unsafe void exm(CTxtAndPicCell* a0, CMeasureData* a1) { }
	internal static unsafe int eyq(ATL.at* a0, int a1) => default;
	internal static unsafe void eyu(dn* a0) { }
	internal static unsafe void eyx(dn* a0, CEdObjCombobox* a1) { }
	internal static unsafe CChkData* ezd(CChkData* a0) => default;
	internal static unsafe void ezl(CChkPics* a0, CPictureWrapperX* a1, int a2) { }
	internal static unsafe void ezp(CClipper* a0, CRect* a1) { }
	internal static unsafe void fad(CValuesSink* a0) { }
	internal static unsafe void fas(CColDef* a0, int a1) { }
	internal static unsafe void fbp(CColDefs* a0, int a1) { }
	internal static unsafe int fbs(int a0, int a1, int a2) => default;
	internal static unsafe void fcg(TCollection* a0) { }
	internal static unsafe void fch(TCollection* a0) { }
	internal static unsafe void* fci(TCollection* a0, int a1) => default;
	internal static unsafe void fcm(TCollection* a0, int a1) { }
	internal static unsafe ushort fcn(TCollection* a0, int a1, void* a2) => default;
	internal static unsafe void fco(TCollection* a0) { }
	internal static unsafe ushort fcr(TCollection* a0, uint a1) => default;
	internal static unsafe int fdc(string a0) => default;
	internal static unsafe void fdu(cl* a0, CTooltipData* a1) { }
	internal static unsafe void fem(TDemoAndLicense* a0, HWND__* a1) { }
	internal static unsafe int fet(CDialogX* a0, int a1, HWND__* a2) => default;
	internal static unsafe CDataProvidersChain* few(CDataProvidersChain* a0, CDataProvider* a1, bool a2) => default;
	internal static unsafe CDatetimeData* ffb(CDatetimeData* a0) => default;
	internal static unsafe void ffp(CEditAutoResizeWnd* a0) { }
	internal static unsafe void ffr(CEditAutoResizeWnd* a0) { }
	internal static unsafe void fgj(ee* a0) { }
	internal static unsafe void fgn(ee* a0, ef* a1) { }
	internal static unsafe CVariant* fha(CVariant* a0, HDC__* a1) => default;
	internal static unsafe int fic(CEditCombo* a0, int a1) => default;
	internal static unsafe CValue* Find(CValues* a0, CAttribute* a1) => default;
	internal static unsafe void fja(CEditCombo* a0, int a1) { }
	internal static unsafe int fjc(ATL.ar* a0, char* a1) => default;
	internal static unsafe void fjk(eb* a0) { }
	internal static unsafe void fjt(dn* a0, CEdObjCombobox* a1) { }
	internal static unsafe void fju(eb* a0, void* a1) { }
	internal static unsafe void fkm(CEditDateTime* a0, CVariant* a1, bool a2) { }
	internal static unsafe byte* flg(dj* a0) => default;
	internal static unsafe void fli(dp* a0, CEdObjDateTime* a1) { }
	internal static unsafe void flj(dp* a0) { }
	internal static unsafe void flk(dp* a0, CEdObjDateTime* a1) { }
	internal static unsafe int FloatNumCompareStrings(char* a0, char* a1, int a2) => default;
	internal static unsafe bool fmg(CEditWnd* a0) => default;
	internal static unsafe void fnc(dm* a0) { }
	internal static unsafe void fne(dl* a0) { }
	internal static unsafe void fnm(dm* a0, CEdObjSpin* a1) { }
	internal static unsafe void fnn(dl* a0, CEdObjTextbox* a1) { }
	internal static unsafe void fno(ea* a0) { }
	internal static unsafe ef* fns(ef* a0, CEditNotify* a1, uint a2) => default;
	internal static unsafe byte* fog(df* a0) => default;
	internal static unsafe uint foi(int a0, uint a1) => default;
	internal static unsafe CSpinData* fon(CSpinData* a0) => default;
	internal static unsafe byte* fpa(dg* a0) => default;
	internal static unsafe void fpb(dm* a0, CEdObjSpin* a1) { }
	internal static unsafe void fpl(CEditWnd* a0, CVariant* a1) { }
	internal static unsafe void fpn(int a0, int* a1, int* a2) { }
	internal static unsafe void fpo(int a0, int a1, int a2) { }
	internal static unsafe int fpt(CEditWnd* a0, int* a1, uint a2) => default;
	internal static unsafe int fpy(CEditWnd* a0, int a1, HWND__* a2) => default;
	internal static unsafe void fpz(CEditWnd* a0) { }
	internal static unsafe ec* fqo(ec* a0, CEditWnd* a1, uint a2) => default;
	internal static unsafe CChunk* fre(CChunk* a0, ushort a1, CFlexCollection* a2) => default;
	internal static unsafe void fri(CFlexCollection* a0) { }
	internal static unsafe void frk(CFlexCollection* a0, CChunk* a1) { }
	internal static unsafe void frm(CFlexCollection* a0) { }
	internal static unsafe void frn(CFlexCollection* a0, int a1) { }
	internal static unsafe void fro(CFlexCollection* a0, int a1) { }
	internal static unsafe int frr(CFlexCollection* a0, int* a1, void* a2) => default;
	internal static unsafe int frs(CFlexCollection* a0, int a1, int a2) => default;
	internal static unsafe void* frt(CFlexCollection* a0, int a1) => default;
	internal static unsafe void* fru(CFlexCollection* a0, int a1, void* a2) => default;
	internal static unsafe int frv(CFlexCollection* a0) => default;
	internal static unsafe void fsa(CFontWrapperX* a0, CFontX* a1) { }
	internal static unsafe int fsb(CFontWrapperX* a0) => default;
	internal static unsafe int fsd(CFontWrapperX* a0) => default;
	internal static unsafe void fse(CFontWrapperX* a0, ref string a1) { }
	internal static unsafe int fss(CFontHandleMap* a0, HFONT__* a1) => default;
	internal static unsafe int fst(CFontHandleMap* a0, HFONT__* a1) => default;
	internal static unsafe CFontX* fsx(CFontX* a0, System.Drawing.Font a1) => default;
	internal static unsafe ushort FT2GoByMail(CForest* a0, int a1, IMAIL* a2) => default;
	internal static unsafe ushort FT2GoByStringMail(int a0, int a1, char* a2, char* a3) => default;
	internal static unsafe void ftg(uint a0, HFONT__* a1) { }
	internal static unsafe void ftp(uint a0, int a1) { }
	internal static unsafe void ftr(uint a0, int a1) { }
	internal static unsafe void ftt(uint a0, int a1) { }
	internal static unsafe CTree* fuf(CTreeItem* a0) => default;
	internal static unsafe CTree* fug(CTree* a0) => default;
	internal static unsafe CTreeItem* fuh(CTree* a0) => default;
	internal static unsafe bool fui(CTree* a0) => default;
	internal static unsafe int fuj(CTree* a0) => default;
	internal static unsafe bool ful(CTreeItem* a0) => default;
	internal static unsafe CTreeItem* fuq(IMAIL* a0) => default;
	internal static unsafe int fvw(CForest* a0, CTree* a1) => default;
	internal static unsafe int fvw(int a0, CTree* a1) => default;
	internal static unsafe void fwg(co* a0, CTreeItem* a1) { }
	internal static unsafe int fwm(uint a0) => default;
	internal static unsafe void fwx(CGradient* a0, CDCX* a1, CRect* a2, uint a3) { }
	internal static unsafe void fzb(uint a0, int a1) { }
	internal static unsafe void fzq(CGridRowMetrics* a0, CDrawData* a1) { }
	internal static unsafe int g_bPaletteDevice;
	internal static unsafe void gac(CGridRowMetrics* a0, CMeasureData* a1) { }
	internal static unsafe void gad(CGridRowMetrics* a0, CMeasureData* a1) { }
	internal static unsafe CRangeKey2* gao(CIndxElement* a0) => default;
	internal static unsafe int gay(CGridSelection* a0) => default;
	internal static unsafe void gbe(CGridSelection* a0, int a1) { }
	internal static unsafe bool gbl(CGridSelection* a0, int a1, int a2) => default;
	internal static unsafe bool gbm(CGridSelection* a0, int a1, int a2) => default;
	internal static unsafe bool gbn(CGridSelection* a0, int a1) => default;
	internal static unsafe bool gbo(CGridSelection* a0, int a1) => default;
	internal static unsafe int gbz(CGridSelection* a0) => default;
	internal static unsafe int gcc(CGridSelection* a0) => default;
	internal static unsafe int gcg(CGridSelection* a0) => default;
	internal static unsafe bool gcj(CGridSelection* a0) => default;
	internal static unsafe void gcm(CGridSelection* a0, int a1, int a2) { }
	internal static unsafe void gcn(CGridSelection* a0) { }
	internal static unsafe void gcv(CIndexToIfAssocCache* a0) { }
	internal static unsafe void gcy(int a0, int a1, int a2) { }
	internal static unsafe void gdp(ct* a0, int a1) { }
	internal static unsafe void gep(ja* a0) { }
	internal static unsafe void ger(ja* a0, CIGridColTitleMetrics* a1) { }
	internal static unsafe void ges(ja* a0, int a1) { }
	internal static unsafe int Get3DHightliteColor(uint a0) => default;
	internal static unsafe int Get3DShadowColor(uint a0) => default;
	internal static unsafe HDC__* get_hDC(CDCX* a0) => default;
	internal static unsafe CColDef* GetAt(CFlexCollection* a0, int a1) => default;
	/// <summary>
	/// Gives null, where ATL's GetBuffer returns a writable buffer of at least the asked length.
	/// </summary>
	internal static unsafe char* GetBuffer(ATL.CSimpleStringT* a0, int a1) => default;
	internal static unsafe int GetItemValue(TTList* a0, CTreeItem* a1) => default;
	internal static unsafe HINSTANCE__* GetModuleResourceHInst(uint a0, int a1) => default;
	internal static unsafe CFontHandleMap* GetOrCreate_FontHandleMap() => default;
	internal static unsafe CPictureX* GetPictureX(CVariant* a0) => default;
	internal static unsafe int GetRealColIndexFromVisColIndex(int a0, int a1) => default;
	internal static unsafe CTLTreeItem* GetRow(uint a0, int a1) => default;
	internal static unsafe int GetStdAttributesCollection() => default;
	internal static unsafe int GetVisColIndexFromRealColIndex(int a0, int a1) => default;
	internal static unsafe void gfi(IMAIL* a0, CTreeItem* a1) { }
	internal static unsafe void gfm(CTLSaveRestoreStatus* a0) { }
	internal static unsafe void gfn(CTLSaveRestoreStatus* a0) { }
	internal static unsafe CIndxBlock* gfr(CIndxBlock* a0, int a1) => default;
	internal static unsafe void gft(CIndxBlock* a0) { }
	internal static unsafe void gfu(CIndxBlock* a0) { }
	internal static unsafe CIndxNBlock* gfv(CIndxNBlock* a0, CUpNodeInterface* a1, int a2) => default;
	internal static unsafe void ggd(CIndxBlock* a0, CIndxBlock* a1) { }
	internal static unsafe void ggx(CIndxNBlock* a0, CArrInterface* a1) { }
	internal static unsafe void ghv(CIndxCollection* a0) { }
	internal static unsafe void ghw(CIndxCollection* a0, CIndxElement* a1) { }
	internal static unsafe void ghx(CIndxCollection* a0, int a1, CIndxElement* a2) { }
	internal static unsafe CRangeKey2* ghy(CIndxCollection* a0) => default;
	internal static unsafe byte* ghz(CIndxCollection* a0, int a1) => default;
	internal static unsafe CRangeKey2* gia(CIndxCollection* a0) => default;
	internal static unsafe void gic(CIndxCollection* a0, int a1) { }
	internal static unsafe void gid(CIndxCollection* a0) { }
	internal static unsafe void gjb(jd* a0) { }
	internal static unsafe void gje(jd* a0, CItemCell* a1) { }
	internal static unsafe bool gkr(TTList* a0, CCellID* a1) => default;
	internal static unsafe bool gkz(TTList* a0, CCellID* a1) => default;
	internal static unsafe void gla(TTList* a0, CCellID* a1, int a2) { }
	internal static unsafe bool gle(TTList* a0, CCellID* a1) => default;
	internal static unsafe bool glf(TTList* a0, CCellID* a1) => default;
	internal static unsafe bool glg(TTList* a0, CCellID* a1) => default;
	internal static unsafe bool gli(TTList* a0, CCellID* a1) => default;
	internal static unsafe bool glj(TTList* a0, CCellID* a1) => default;
	internal static unsafe bool glk(TTList* a0, CCellID* a1) => default;
	internal static unsafe int global;
	internal static unsafe bool glt(TTList* a0, CCellID* a1) => default;
	internal static unsafe bool glu(TTList* a0, CCellID* a1) => default;
	internal static unsafe bool glv(TTList* a0, CCellID* a1) => default;
	internal static unsafe bool glw(TTList* a0, CCellID* a1) => default;
	internal static unsafe bool gly(TTList* a0, CCellID* a1) => default;
	internal static unsafe bool glz(TTList* a0, CCellID* a1) => default;
	internal static unsafe bool gma(TTList* a0, CCellID* a1) => default;
	internal static unsafe bool gmb(TTList* a0, CCellID* a1) => default;
	internal static unsafe bool gmd(TTList* a0, CCellID* a1) => default;
	internal static unsafe void gnh(ci* a0) { }
	internal static unsafe CTLTreeItem* god(CTLView* a0, CITLView* a1) => default;
	internal static unsafe void goj(TTList* a0, CCellID* a1) { }
	internal static unsafe void gow(TTList* a0, CCellID* a1) { }
	internal static unsafe void goy(jh* a0) { }
	internal static unsafe uint* gpe(int a0, uint a1) => default;
	internal static unsafe void gpq(CMouseActInfo* a0, CCellID* a1, int a2, bool a3) { }
	internal static unsafe TMark* gqf(uint a0, byte a1) => default;
	internal static unsafe void gqs(int a0, char* a1) { }
	internal static unsafe void gqy(void* a0, void* a1, uint a2) { }
	internal static unsafe void gqz(void* a0, void* a1, uint a2) { }
	internal static unsafe void grf(TMemMedia* a0) { }
	internal static unsafe void grw(CEdObjectChangeSinkHolder* a0) { }
	internal static unsafe void gse(jm* a0) { }
	internal static unsafe void gsh(jn* a0) { }
	internal static unsafe void gsj(jm* a0, CPictureX* a1) { }
	internal static unsafe void gsk(jn* a0, CFontX* a1) { }
	internal static unsafe bool gtv(uint a0, HWND__* a1) => default;
	internal static unsafe void gty(CTLView* a0) { }
	internal static unsafe void gum(ca* a0) { }
	internal static unsafe void guo(be* a0) { }
	internal static unsafe void gvm(NativeObjectHolder* a0, NativeObjectHolder* a1) { }
	internal static unsafe void gvn(void* a0) { }
	internal static unsafe CTreeItem* gxu(CTListSubject* a0) => default;
	internal static unsafe CTLTreeItem* gyb(CTLView* a0) => default;
	internal static unsafe bool gyd(TTList* a0) => default;
	internal static unsafe void gyi(jy* a0) { }
	internal static unsafe void gyk(jz* a0) { }
	internal static unsafe void gym(ka* a0) { }
	internal static unsafe int hab(CTreeItem* a0, int a1) => default;
	internal static unsafe int hae(TTList* a0, CTreeItem* a1) => default;
	internal static unsafe void han(bw* a0) { }
	internal static unsafe void hbh(CChkData* a0) { }
	internal static unsafe CPictureX* hbn(CEdObjCheckbox* a0) => default;
	internal static unsafe CPictureX* hbp(CEdObjCheckbox* a0) => default;
	internal static unsafe CPictureX* hbr(CEdObjCheckbox* a0) => default;
	internal static unsafe void hdm(CEdObjComboItem* a0, TStream* a1) { }
	internal static unsafe void hdo(CEdObjComboItem* a0, int a1) { }
	internal static unsafe int hdp(CEdObjComboItem* a0, CAttribute* a1, CVariant* a2) => default;
	internal static unsafe void hdq(CEdObjComboItem* a0, CAttribute* a1, CVariant* a2, CAttribute* a3, int a4) { }
	internal static unsafe CPictureX* hds(CEdObjComboItem* a0, CAttribute* a1) => default;
	internal static unsafe void hdt(CEdObjComboItem* a0, CAttribute* a1, CPictureX* a2) { }
	internal static unsafe uint hdu(CEdObjComboItem* a0, CAttribute* a1) => default;
	internal static unsafe void hdv(CEdObjComboItem* a0, uint a1, CAttribute* a2, CAttribute* a3) { }
	internal static unsafe short hdw(CEdObjComboItem* a0, CAttribute* a1, int a2) => default;
	internal static unsafe void hdx(CEdObjComboItem* a0, short a1, int a2, CAttribute* a3, CAttribute* a4) { }
	internal static unsafe CVariant* hdz(CEdObjComboItem* a0) => default;
	internal static unsafe int HeightInHimetricToPixels(int a0) => default;
	internal static unsafe void hfy(CComboMirror* a0) { }
	internal static unsafe void hgn(CEdObjComboItems* a0) { }
	internal static unsafe bool hgq(int a0, TStream* a1) => default;
	internal static unsafe void hgx(CDatetimeData* a0) { }
	internal static unsafe void hhn(CSpinData* a0) { }
	internal static unsafe CPictureWrapperX* hmh(CPictureWrapperX* a0, CPictureX* a1) => default;
	internal static unsafe void hmi(CPictureWrapperX* a0) { }
	internal static unsafe void hmj(CPictureWrapperX* a0) { }
	internal static unsafe HPALETTE__* hmm(CPictureWrapperX* a0) => default;
	internal static unsafe void hmn(CPictureWrapperX* a0, CPictureX* a1) { }
	internal static unsafe int hmo(CPictureWrapperX* a0) => default;
	internal static unsafe CPictureX* hmv(CPictureX* a0, System.Drawing.Image a1) => default;
	internal static unsafe int hoa(CPrinter* a0, CRect* a1) => default;
	internal static unsafe void hou(CTLPrintPreviewDlg* a0) { }
	internal static unsafe void hpa(CTLPrintPreviewDlg* a0, int a1, int a2, int a3) { }
	internal static unsafe CRangeKey2* hpu(CIndxElement* a0) => default;
	internal static unsafe CRangeKey2* hpv(CRangeKey2* a0, int a1) => default;
	internal static unsafe CRangeKey2* hpv(CRangeKey2* a0, int a1, int a2) => default;
	internal static unsafe CRangeSubarray2* hqb(CRangeSubarray2* a0) => default;
	internal static unsafe void hqi(CRangeArray2* a0, int a1, int a2) { }
	internal static unsafe void hqi(CRangeArray2* a0, int a1) { }
	internal static unsafe void hqj(CRangeArray2* a0, int a1, int a2) { }
	internal static unsafe void hqj(CRangeArray2* a0, int a1) { }
	internal static unsafe void hqk(CRangeArray2* a0, int a1) { }
	internal static unsafe bool hqu(CRangeArray* a0, int a1, int a2) => default;
	internal static unsafe bool hqu(CRangeArray* a0, int a1, int a2, int a3, int a4) => default;
	internal static unsafe bool hqv(CRangeArray* a0, int a1, int a2, int a3, int a4) => default;
	internal static unsafe bool hqv(CRangeArray* a0, int a1, int a2) => default;
	internal static unsafe void hqx(CRangeArray* a0, int a1) { }
	internal static unsafe void hrl(CRangeBase* a0) { }
	internal static unsafe CRange11* hrm(CRange11* a0, int a1, int a2) => default;
	internal static unsafe CRangeBase* hrp(int a0, int a1, int a2, int a3, int a4) => default;
	internal static unsafe CRange12* hry(CRange12* a0, int a1, int a2, int a3) => default;
	internal static unsafe CRange22* hsg(CRange22* a0, CRangeKey* a1) => default;
	internal static unsafe void hus(int a0, int a1, int a2) { }
	internal static unsafe void hwh(CResizer* a0, CPoint a1, uint a2) { }
	internal static unsafe void hwi(CResizer* a0, CPoint a1, uint a2) { }
	internal static unsafe void hwn(CResizableBitmap* a0) { }
	internal static unsafe void hwq(int a0, int a1, int* a2, int* a3, int a4, int a5) { }
	internal static void hwy() { }
	internal static unsafe void hwz(CRtfFormatHlp* a0, CRtfFormatHlp* a1) { }
	internal static unsafe void hxb(CRTFWindow* a0) { }
	internal static unsafe int* hxm(CRtfBoxProvider* a0, int a1) => default;
	internal static unsafe void hxo(dd* a0, CRtfFormatHlp* a1) { }
	internal static unsafe int hxs(dd* a0, int a1) => default;
	internal static unsafe void hya(CTListGrid* a0) { }
	internal static unsafe CTree* hyc(CTListSubject* a0) => default;
	internal static unsafe CTLTreeItem* hyf(CTLView* a0) => default;
	internal static unsafe int hyg(CTLView* a0) => default;
	internal static unsafe int hyh(TTList* a0, CTree* a1) => default;
	internal static unsafe bool hys(CTLScrolls* a0) => default;
	internal static unsafe bool hyt(CTLScrolls* a0) => default;
	internal static unsafe int hzm(CTreeItem* a0) => default;
	internal static unsafe bool hzn(CTreeItem* a0, int a1) => default;
	internal static unsafe void hzo(CTListGrid* a0) { }
	internal static unsafe void hzp(CTListGrid* a0) { }
	internal static unsafe bool hzr(CTListGrid* a0) => default;
	internal static unsafe bool hzs(CTListGrid* a0) => default;
	internal static unsafe bool hzt(CTListGrid* a0) => default;
	internal static unsafe void iaz(uint a0, CMouseActInfo* a1) { }
	internal static unsafe void ibb(TTList* a0, void* a1) { }
	internal static unsafe void ibc(uint a0, CMouseActInfo* a1) { }
	internal static unsafe void ibd(uint a0, CMouseActInfo* a1) { }
	internal static unsafe bool ibf(TTList* a0, CTreeItem* a1) => default;
	internal static unsafe void ibg(TTList* a0) { }
	internal static unsafe int ibj(TTList* a0, int a1) => default;
	internal static unsafe int ibk(TTList* a0) => default;
	internal static unsafe void ibn(TTList* a0, CTreeItem* a1, bool a2) { }
	internal static unsafe void iby(TTList* a0, CTLTreeItem* a1) { }
	internal static unsafe bool icd(CRangeArray2* a0, int a1) => default;
	internal static unsafe void icj(CSafeOleGridCell* a0) { }
	internal static unsafe void icn(CSinkHolder* a0, CSink* a1) { }
	internal static unsafe void ico(CSinkHolder* a0) { }
	internal static unsafe CSubSortKey* icw(CSubSortKey* a0, int a1, CAttribute* a2, int a3) => default;
	internal static unsafe CSubSortKey* icx(CTLSortOpts* a0, int a1) => default;
	internal static unsafe CTLSortOpts* icy(CTLSortOpts* a0, CTLSortOpts* a1) => default;
	internal static unsafe CAttribute* idc(CTLSortOpts* a0, int a1) => default;
	internal static unsafe cj* idn(cj* a0) => default;
	internal static unsafe void idq(CQuickSorter* a0, int a1, int a2) { }
	internal static unsafe void ier(CSpinWindow* a0, uint a1, int a2) { }
	internal static unsafe void ifg(CStartEditing* a0, TTList* a1) { }
	internal static void ifm() { }
	internal static unsafe int ifv(TStream* a0) => default;
	internal static unsafe void ifw(TStream* a0) { }
	internal static unsafe int ify(TStream* a0, CAttribute* a1) => default;
	internal static unsafe void ign(CSingleLockX* a0, uint a1) { }
	internal static unsafe void igo(CSingleLockX* a0) { }
	internal static unsafe ATL.at* igq(ATL.at* a0, ATL.at* a1) => default;
	internal static unsafe void igr(ATL.at* a0, char* a1, int a2) { }
	internal static unsafe int ihx(CTreeGridRowMetrics* a0) => default;
	internal static unsafe void ijp(TTList* a0, CTListGrid* a1, int a2, CDataProvidersChain* a3) { }
	internal static unsafe void ijq(TTList* a0, CTListGrid* a1, int a2, int a3, CDataProvidersChain* a4) { }
	internal static unsafe void ijr(TTList* a0, CTListGrid* a1, int a2, CDataProvidersChain* a3) { }
	internal static unsafe void imn(dz* a0, dz* a1) { }
	internal static unsafe void imw(TTList* a0) { }
	internal static unsafe void ipd(TTList* a0, CTree* a1) { }
	internal static unsafe float ipl(TTList* a0, CTreeItem* a1) => default;
	internal static unsafe void ipm(TTList* a0, CTreeItem* a1, float a2) { }
	internal static unsafe bool iqu(CCellID* a0) => default;
	internal static unsafe bool iqv(CCellID* a0) => default;
	internal static unsafe bool irs(CTListGrid* a0, CCellID* a1) => default;
	internal static unsafe bool irs(int a0, int a1, int a2) => default;
	internal static unsafe ushort isd(CTListGrid* a0, int a1) => default;
	internal static unsafe void isn(CTListGrid* a0) { }
	internal static unsafe CValues* ist(CTreeItem* a0) => default;
	internal static unsafe void its(CTListGrid* a0) { }
	internal static unsafe bool itt(CTListGrid* a0, int a1) => default;
	internal static unsafe CTreeItem* iuj(CTListGrid* a0, int a1) => default;
	internal static unsafe int iul(CTListGrid* a0, CTLTreeItem* a1) => default;
	internal static unsafe CValues* iuo(CTListGrid* a0, int a1) => default;
	internal static unsafe CValues* iup(CTListGrid* a0, int a1) => default;
	internal static unsafe CValues* iuy(CTListGrid* a0) => default;
	internal static unsafe void ivg(int a0) { }
	internal static unsafe void iwr(ATL.at* a0, char a1) { }
	internal static unsafe int iww(TTList* a0, CTreeItem* a1) => default;
	internal static unsafe CTreeItem* iwx(TTList* a0, int a1) => default;
	internal static unsafe int iwy(TTList* a0, int a1) => default;
	internal static unsafe CTreeItem* ixb(TTList* a0, int a1) => default;
	internal static unsafe int ixg(TTList* a0, CTreeItem* a1) => default;
	internal static unsafe CTreeItem* ixi(TTList* a0, int a1) => default;
	internal static unsafe int ixj(TTList* a0, CTreeItem* a1) => default;
	internal static unsafe bool ixo(TTList* a0, int a1) => default;
	internal static unsafe void ixr(TTList* a0, CTreeItem* a1) { }
	internal static unsafe void ixu(TTList* a0, CTreeItem* a1) { }
	internal static unsafe void iyq(CTLView* a0) { }
	internal static unsafe ushort jbl(TTList* a0, int a1) => default;
	internal static unsafe int jbs(TTList* a0) => default;
	internal static unsafe CTreeItem* jbt(TTList* a0, CPoint a1, int a2) => default;
	internal static unsafe char* jcg(TTList* a0, CTreeItem* a1) => default;
	internal static unsafe void jeo(el* a0, void* a1) { }
	internal static unsafe void jfn(CTListSubject* a0, bool a1) { }
	internal static unsafe ushort jfp(CTListSubject* a0, int* a1, int a2, int a3, int a4) => default;
	internal static unsafe ushort jfq(CTListSubject* a0, uint* a1, uint a2, int a3, int a4) => default;
	internal static unsafe ushort jfq(CTListSubject* a0, uint* a1, uint a2, int a3) => default;
	internal static unsafe ushort jfr(CTListSubject* a0, short* a1, short a2, int a3, int a4, int a5, int a6, int a7) => default;
	internal static unsafe ushort jfs(CTListSubject* a0, CPictureWrapperX* a1, CPictureX* a2, int a3, int a4, int a5) => default;
	internal static unsafe ushort jft(CTListSubject* a0, short* a1, int a2, int a3, int a4, int a5, int a6) => default;
	internal static unsafe ushort jfu(CTListSubject* a0, int* a1, int a2, int a3, int a4, int a5, int a6) => default;
	internal static unsafe ushort jfv(CTListSubject* a0, int* a1, int a2, int a3, int a4, int a5, int a6, int a7) => default;
	internal static unsafe ushort jfw(CTListSubject* a0, int* a1, int a2, int a3, int a4, int a5, int a6, int a7) => default;
	internal static unsafe ushort jfw(CTListSubject* a0, int* a1, int a2, int a3, int a4, int a5, int a6) => default;
	internal static unsafe short jfx(CTListSubject* a0, CAttribute* a1, int a2) => default;
	internal static unsafe ushort jfy(CTListSubject* a0, CAttribute* a1, short a2, int a3, int a4, int a5, int a6, int a7) => default;
	internal static unsafe int jgc(CTListSubject* a0) => default;
	internal static unsafe bool jhj(CTLTreeItem* a0) => default;
	internal static unsafe void jic(CTLTreeItem* a0) { }
	internal static unsafe void jir(CTLTreeItem* a0, bool a1) { }
	internal static unsafe void jjv(TTList* a0, uint a1) { }
	internal static unsafe void jjw(TTList* a0, uint a1) { }
	internal static unsafe void jjx(TTList* a0, uint a1, bool a2) { }
	internal static unsafe void jjy(TTList* a0, uint a1, bool a2) { }
	internal static unsafe void jjz(TTList* a0, uint a1) { }
	internal static unsafe void jka(TTList* a0, uint a1) { }
	internal static unsafe void jkd(TTList* a0, uint a1) { }
	internal static unsafe void jke(TTList* a0, uint a1, bool a2) { }
	internal static unsafe void jkf(TTList* a0, uint a1, bool a2) { }
	internal static unsafe void jkg(TTList* a0) { }
	internal static unsafe int jlr(TTList* a0, CTListGrid* a1, int a2, int a3) => default;
	internal static unsafe void jlw(ek* a0) { }
	internal static unsafe void jly(em* a0) { }
	internal static unsafe void jma(lc* a0) { }
	internal static unsafe void jmd(ek* a0, CItemMetrics* a1) { }
	internal static unsafe void jme(em* a0, void* a1) { }
	internal static unsafe void jmf(lc* a0, CSpecGridCell* a1) { }
	internal static unsafe void jmj(TTList* a0) { }
	internal static unsafe void jpf(CTListCtrl* a0) { }
	internal static unsafe int jpw(CTListCtrl* a0, IMAIL* a1, int a2) => default;
	internal static unsafe void jpy(CTListSubject* a0, short a1) { }
	internal static unsafe void jpz(uint a0, tagDRAWITEMSTRUCT* a1, uint a2) { }
	internal static unsafe void jqa(uint a0, tagMEASUREITEMSTRUCT* a1, uint a2) { }
	internal static unsafe void jqe(uint a0) { }
	internal static unsafe int jqg(uint a0, uint a1, int a2) => default;
	internal static unsafe int jrk(CReport* a0, CSmartHDC* a1, ATL.ar* a2, CSize a3) => default;
	internal static unsafe void jrv(lj* a0) { }
	internal static unsafe void jrx(lk* a0) { }
	internal static unsafe void jrz(ll* a0) { }
	internal static unsafe ATL.ar* jsb(ATL.ar* a0) => default;
	internal static unsafe void jsc(lj* a0, CItemGridColCaption* a1) { }
	internal static unsafe void jsd(lj* a0, CItemGridColCaption* a1) { }
	internal static unsafe void jse(lk* a0, CTreeGridColCaption* a1) { }
	internal static unsafe void jsf(lk* a0, int a1) { }
	internal static unsafe void jsg(ll* a0, void* a1) { }
	internal static unsafe bool jss(TTList* a0, uint a1, uint a2) => default;
	internal static unsafe bool jsv(TTList* a0, uint a1, uint a2) => default;
	internal static unsafe void jsz(TTList* a0, CPoint a1, int a2) { }
	internal static unsafe void jta(TTList* a0) { }
	internal static unsafe void jtb(TTList* a0, uint a1) { }
	internal static unsafe void jtj(TTList* a0, CPoint a1) { }
	internal static unsafe ushort jtk(TTList* a0, CTreeItem* a1) => default;
	internal static unsafe CTooltipData* jup(CTooltipData* a0, int a1) => default;
	internal static unsafe void jvm(int a0, TStream* a1) { }
	internal static unsafe void jzr(CTLTree* a0, CTLTreeItem* a1) { }
	internal static unsafe CTLTreeItem* jzt(CTLTree* a0, int a1) => default;
	internal static unsafe void jzu(CTLTree* a0) { }
	internal static unsafe void kaf(CTLTree* a0, int a1) { }
	internal static unsafe void kaf(CTLTree* a0, CVirtualizer* a1, int a2) { }
	internal static unsafe void kag(CTLTree* a0, CVirtualizer* a1) { }
	internal static unsafe void kah(CTLTree* a0, int a1) { }
	internal static unsafe void kai(CTLTree* a0, int a1) { }
	internal static unsafe int kas(CTListCtrl* a0, CTreeBuffer* a1, bool a2) => default;
	internal static unsafe void kau(CTListCtrl* a0, TMedia* a1, CTreeBuffer* a2, int a3, int a4) { }
	internal static unsafe uint kbd(uint a0, uint a1) => default;
	internal static unsafe TTListItemValue* kbh(TTListItemValue* a0, TTListItemValue* a1, int a2) => default;
	internal static unsafe TTListItemValue* kbh(TTListItemValue* a0, int a1) => default;
	internal static unsafe void kbn(TTListItemValue* a0) { }
	internal static unsafe CValue* kbu(TTListItemValue* a0, CAttribute* a1) => default;
	internal static unsafe CCellDef* kbw(TTListItemValue* a0, CAttribute* a1) => default;
	internal static unsafe CVariant* kbx(CTSubjectValue* a0) => default;
	internal static unsafe int kcf(CTree* a0, CTreeItem* a1) => default;
	internal static unsafe void kcm(TTList* a0, CTreeItem* a1) { }
	internal static unsafe void kco(TTList* a0, CTreeItem* a1, int a2) { }
	internal static unsafe ushort kcp(TTList* a0, CTreeItem* a1, int a2) => default;
	internal static unsafe int kcr(TTList* a0, CTreeItem* a1) => default;
	internal static unsafe ushort kdk(TTList* a0, IMAIL* a1, void* a2) => default;
	internal static unsafe void kea(lt* a0) { }
	internal static unsafe void keb(lt* a0, void* a1) { }
	internal static unsafe int ked(CTLTreeItem* a0) => default;
	internal static unsafe ushort ket(CTree* a0, int* a1, CTreeItem* a2) => default;
	internal static unsafe ushort ket(CTree* a0, int* a1, void* a2, ushort a3) => default;
	internal static unsafe void kfd(TToolTipsRegistration* a0) { }
	internal static unsafe void kfe(TToolTipsRegistration* a0) { }
	internal static unsafe void kfg(CBTToolTips* a0) { }
	internal static unsafe void kfi(CBTToolTips* a0) { }
	internal static unsafe void kfj(CBTToolTips* a0, HWND__* a1) { }
	internal static unsafe bool kfl(CBTToolTips* a0) => default;
	internal static unsafe void kgt(CTree* a0, int a1) { }
	internal static unsafe void kgw(int a0, int a1) { }
	internal static unsafe void kgx(int a0, CTreeItem* a1) { }
	internal static unsafe ushort khc(CTree* a0) => default;
	internal static unsafe CTreeItem* khl(CTree* a0) => default;
	internal static unsafe void khm(CTree* a0) { }
	internal static unsafe CTreeItem* kho(CTree* a0, CTreeItem* a1) => default;
	internal static unsafe void kic(CTreeBuffer* a0, TStream* a1, int a2) { }
	internal static unsafe CTreeItem* kiv(CTreeItem* a0) => default;
	internal static unsafe CTreeItem* kiz(CTreeItem* a0) => default;
	internal static unsafe CTreeItem* kjg(CTreeItem* a0) => default;
	internal static unsafe void kjk(CTreeItem* a0) { }
	internal static unsafe int kjq(CTreeItem* a0, CTreeItem* a1, int a2, CAttribute* a3) => default;
	internal static unsafe void kkm(CTreeMetrics* a0, CDCX* a1, CRect* a2, uint a3) { }
	internal static unsafe void klt(CTreeMetrics* a0, CMeasureData* a1) { }
	internal static unsafe void kmz(lx* a0) { }
	internal static unsafe void kna(lx* a0, CIGridRowMetrics* a1) { }
	internal static unsafe void knd(CTransformCoords* a0, HDC__* a1) { }
	internal static unsafe void kpo(CBTTimesToolTips* a0) { }
	internal static unsafe void kpp(CBTTimesToolTips* a0) { }
	internal static unsafe void kpq(CBTTimesToolTips* a0) { }
	internal static unsafe void kps(CUnknown* a0) { }
	internal static unsafe uint kpz(CUnk* a0) => default;
	internal static unsafe CValue* kqb(CValue* a0, CVariant* a1, CAttribute* a2, void* a3, bool a4) => default;
	internal static unsafe CValue* kqb(CValue* a0, CAttribute* a1, int a2) => default;
	internal static unsafe void kqh(CValue* a0, CVariant* a1) { }
	internal static unsafe void kql(CValue* a0) { }
	internal static unsafe void kre(CValues* a0, CAttribute* a1) { }
	internal static unsafe void krk(int a0, int a1) { }
	internal static unsafe CValue* krl(CValues* a0, CAttribute* a1) => default;
	internal static unsafe CValue* krr(CValues* a0, CAttribute* a1) => default;
	internal static unsafe void krw(ma* a0) { }
	internal static unsafe void krx(ma* a0, CEdObjBase* a1) { }
	internal static unsafe void ksf(CVariant* a0, char* a1) { }
	internal static unsafe int ksk(int a0) => default;
	internal static unsafe int ksn(CVariant* a0) => default;
	internal static unsafe int kss(CVariant* a0) => default;
	internal static unsafe void kst(CVariant* a0, tagVARIANT* a1, tagVARIANT* a2) { }
	internal static unsafe int ksv(CVariant* a0, CVariant* a1, int a2) => default;
	internal static unsafe void ktg(CVariantFormat* a0, ATL.ar* a1, int a2) { }
	internal static unsafe void kth(CVariantFormat* a0, ATL.ar* a1) { }
	internal static unsafe int ktj(CVariantFormat* a0) => default;
	internal static unsafe char* ktv(CVariantFormat* a0, ushort a1) => default;
	internal static unsafe int kuf(CVariantFormat* a0, char* a1) => default;
	internal static unsafe void kui(CVariantFormat* a0, ATL.ar* a1, ATL.ar* a2) { }
	internal static unsafe void kut(ATL.at* a0, int a1, char a2) { }
	internal static unsafe void kva(int a0, uint a1) { }
	internal static unsafe void kve(CViewAbs* a0, CRect* a1) { }
	internal static unsafe void kvj(CViewAbs* a0, CRect* a1) { }
	internal static unsafe void kyn(em* a0, CTreeGridRowMetrics* a1) { }
	internal static unsafe void lbd(CTLView* a0) { }
	internal static unsafe void lbf(CTLView* a0) { }
	internal static unsafe void lbj(CTLView* a0, bool a1) { }
	internal static unsafe void lbk(CTLView* a0) { }
	internal static unsafe void lbm(CTLView* a0, CSmartHDC* a1, CRect* a2, CRect* a3) { }
	internal static unsafe void lbo(CTLView* a0, int a1) { }
	internal static unsafe void lbp(CTLView* a0, CTLTreeItem* a1, int a2) { }
	internal static unsafe void lbt(CTLView* a0, CTLTreeItem* a1) { }
	internal static unsafe void lbu(CTLView* a0, int a1, int a2) { }
	internal static unsafe void lbv(CTLView* a0) { }
	internal static unsafe void lch(CTLView* a0, uint a1, uint a2) { }
	internal static unsafe void lcr(CTLView* a0, int a1) { }
	internal static unsafe void ldn(CTLView* a0) { }
	internal static unsafe void ldr(en* a0, eo* a1) { }
	internal static unsafe eo* leb(eo* a0, CTLView* a1, uint a2) => default;
	internal static unsafe void lia(ek* a0, CItemMetrics* a1) { }
	internal static unsafe void lin(uint a0, CTree* a1) { }
	internal static unsafe void lio(uint a0, CTree* a1) { }
	internal static unsafe bool liv(TTList* a0, CTLTreeItem* a1) => default;
	internal static unsafe bool liz(TTList* a0, CTreeItem* a1) => default;
	internal static unsafe CTLTreeItem* ljc(TTList* a0, CTLTreeItem* a1, bool a2, bool a3) => default;
	internal static unsafe CTLTreeItem* lje(TTList* a0, CTLTreeItem* a1, bool a2) => default;
	internal static unsafe void ljo(CTListCollapseVisitor* a0, CTreeItem* a1) { }
	internal static unsafe void loa(void* a0) { }
	internal static unsafe ATL.ATLSTRINGRESOURCEIMAGE* LoadStringHelper(HINSTANCE__* a0, HRSRC__* a1, uint a2) => default;
	internal static unsafe sbyte* lod(uint a0) => default;
	internal static unsafe void ltp(CVariant* a0, char* a1) { }
	internal static unsafe CAttribute* m_lPic;
	internal static unsafe int NumCompareStrings(char* a0, char* a1, int a2) => default;
	/// <summary>
	/// Does nothing, where ATL's ReleaseBuffer sets the string's length from the buffer, up to its
	/// terminator when given -1.
	/// </summary>
	internal static unsafe void ReleaseBuffer(ATL.CSimpleStringT* a0, int a1) { }
	internal static unsafe void SaveIUnknown(TStream* a0, int a1) { }
	internal static unsafe ushort SelectItem(TTList* a0, CTreeItem* a1, int a2) => default;
	internal static unsafe void SetBorderFromMetrics(CBorderCellMetric* a0, CMeasureData* a1) { }
	internal static unsafe void SetItem(TreeItemPtrBase* a0, void* a1) { }
	internal static unsafe void SetListGrid(ListGridPtrBase* a0, void* a1) { }
	internal static unsafe void SetRectFromMetrics(CBorderCellMetric* a0, CMeasureData* a1) { }
	internal static unsafe void ThrowHResult(int a0) { }
	internal static unsafe void TM2Clear(CTree** a0) { }
	internal static unsafe void Verify(CCellID* a0) { }
	internal static unsafe void VerifyRealCol(CCellID* a0, CTListGrid* a1) { }
	internal static unsafe void VerifyVisCol(CCellID* a0, CTListGrid* a1) { }
	internal static unsafe int WidthInHimetricToPixels(int a0) => default;
}
