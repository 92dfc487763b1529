// The plug-in's own native code that the decompiled files call but do not hold: destructors,
// interface queries, tool init info, message maps, start-up values, layouts and helpers.
using System;

internal unsafe partial class Module1
{
    internal static void DestroyAnalyzer(CmxwAnalyzer* p0) { }
    internal static void DestroyChannelViewStyle(CmxwChannelViewStyle* p0) { }
    internal static void DestroyConfigurationViewSubclass(CewbConfigurationViewSubclass* p0) { }
    internal static void DestroyConfigurationViewToolItem(ConfigurationViewToolItem* p0) { }
    internal static void DestroyCustomToolItem(CustomToolItem* p0) { }
    internal static void DestroyDataViewTool(CmxwDataViewTool* p0) { }
    internal static void DestroyDesignerTool(CmxwDesignerTool* p0) { }
    internal static void DestroyDigitalGraphSubclass(CewbDigitalGraphSubclass* p0) { }
    internal static void DestroyDigitalGraphToolItem(DigitalGraphToolItem* p0) { }
    internal static void DestroyEventViewer(CmxwEventViewer* p0) { }
    internal static void DestroyFrequencyGraphSubclass(CewbFrequencyGraphSubclass* p0) { }
    internal static void DestroyFrequencyGraphToolItem(FrequencyGraphToolItem* p0) { }
    internal static void DestroyGaugeTool(CmxwGaugeTool* p0) { }
    internal static void DestroyHWTableTool(CmxwHWTableTool* p0) { }
    internal static void DestroyHistogramGraphToolItem(HistogramGraphToolItem* p0) { }
    internal static void DestroyLEDTool(CmxwLEDTool* p0) { }
    internal static void DestroyLargeDisplayTool(CmxwLargeDisplayTool* p0) { }
    internal static void DestroyLogEventViewer(CmxwLogEventViewer* p0) { }
    internal static void DestroyLogTableTool(CmxwLogTableTool* p0) { }
    internal static void DestroyMainViewer(CewbMainViewer* p0) { }
    internal static void DestroyMeterTool(CmxwMeterTool* p0) { }
    internal static void DestroyNyquistGraphToolItem(NyquistGraphToolItem* p0) { }
    internal static void DestroyPropertiesTool(CmxwPropertiesTool* p0) { }
    internal static void DestroyReplacementContainerSubclass(CewbReplacementContainerSubclass* p0) { }
    internal static void DestroyReplacementContainerToolItem(ReplacementContainerToolItem* p0) { }
    internal static void DestroyScalarChartSubclass(CewbScalarChartSubclass* p0) { }
    internal static void DestroyScalarChartToolItem(ScalarChartToolItem* p0) { }
    internal static void DestroyScalarGraphSubclass(CewbScalarGraphSubclass* p0) { }
    internal static void DestroyScalarGraphToolItem(ScalarGraphToolItem* p0) { }
    internal static void DestroyScalarXYGraphToolItem(ScalarXYGraphToolItem* p0) { }
    internal static void DestroySharedVariableBlock(CSharedVariableBlock* p0) { }
    internal static void DestroySliderTool(CmxwSliderTool* p0) { }
    internal static void DestroyTableDisplayTool(CmxwTableDisplayTool* p0) { }
    internal static void DestroyTankTool(CmxwTankTool* p0) { }
    internal static void DestroyThermometerTool(CmxwThermometerTool* p0) { }
    internal static void DestroyTimeWaveformGraphSubclass(CewbTimeWaveformGraphSubclass* p0) { }
    internal static void DestroyTimeWaveformGraphToolItem(TimeWaveformGraphToolItem* p0) { }
    internal static void DestroyTimeXYGraphToolItem(TimeXYGraphToolItem* p0) { }
    internal static void DestroyToolboxTool(CmxwToolboxTool* p0) { }
    internal static void DestroyViewerIntegratedStyle(CmxwViewerIntegratedStyle* p0) { }
    internal static void DestroyWaveformChartToolItem(WaveformChartToolItem* p0) { }
    internal static void DestroyXYGraphSubclass(CewbXYGraphSubclass* p0) { }
    internal static void DestroyXYGraphToolItem(XYGraphToolItem* p0) { }
    internal static int QueryConfigurationViewStyleInterface(ConfigurationViewStyle* p0, _GUID* p1, void** p2) => default;
    internal static int QueryDataFilePlugItemInterface(DataFilePlugItem* p0, _GUID* p1, void** p2) => default;
    internal static int QueryDigitalGraphStyleInterface(DigitalGraphStyle* p0, _GUID* p1, void** p2) => default;
    internal static int QueryFrequencyGraphStyleInterface(FrequencyGraphStyle* p0, _GUID* p1, void** p2) => default;
    internal static int QueryHistogramGraphStyleInterface(HistogramGraphStyle* p0, _GUID* p1, void** p2) => default;
    internal static int QueryLogEventViewerPlugItemInterface(LogEventViewerPlugItem* p0, _GUID* p1, void** p2) => default;
    internal static int QueryLogTablePlugItemInterface(LogTablePlugItem* p0, _GUID* p1, void** p2) => default;
    internal static int QueryNyquistGraphStyleInterface(NyquistGraphStyle* p0, _GUID* p1, void** p2) => default;
    internal static int QueryReplacementContainerStyleInterface(ReplacementContainerStyle* p0, _GUID* p1, void** p2) => default;
    internal static int QueryScalarChartStyleInterface(ScalarChartStyle* p0, _GUID* p1, void** p2) => default;
    internal static int QueryScalarGraphStyleInterface(ScalarGraphStyle* p0, _GUID* p1, void** p2) => default;
    internal static void UpdateToolView(CmxwTableToolView* p0) { }
    internal static void oux(CmxwMsgInfo* p0) { }
    internal static int pqq(CmxwUserOption* p0, _GUID* p1, void** p2) => default;
    internal static void pvp(CmxwToolInitInfo* p0, CmxwHWTableTool* p1) { }
    internal static void pvq(CmxwToolInitInfo* p0, CmxwHWTableTool* p1) { }
    internal static void pvr(CmxwToolInitInfo* p0, CmxwEventViewer* p1) { }
    internal static void pvs(CmxwToolInitInfo* p0, CmxwEventViewer* p1) { }
    internal static void pvt(CmxwToolInitInfo* p0, CmxwDataViewTool* p1) { }
    internal static void pvu(CmxwToolInitInfo* p0, CmxwDataViewTool* p1) { }
    internal static void pvv(CmxwToolInitInfo* p0, CmxwDesignerTool* p1) { }
    internal static void pvw(CmxwToolInitInfo* p0, CmxwDesignerTool* p1) { }
    internal static void pvx(CmxwToolInitInfo* p0, CmxwPropertiesTool* p1) { }
    internal static void pvy(CmxwToolInitInfo* p0, CmxwPropertiesTool* p1) { }
    internal static void pvz(CmxwToolInitInfo* p0, CmxwToolboxTool* p1) { }
    internal static void pwa(CmxwToolInitInfo* p0, CmxwToolboxTool* p1) { }
    internal static void pwb(CmxwToolInitInfo* p0, CmxwGaugeTool* p1) { }
    internal static void pwc(CmxwToolInitInfo* p0, CmxwGaugeTool* p1) { }
    internal static void pwd(CmxwToolInitInfo* p0, CmxwLargeDisplayTool* p1) { }
    internal static void pwe(CmxwToolInitInfo* p0, CmxwLargeDisplayTool* p1) { }
    internal static void pwf(CmxwToolInitInfo* p0, CmxwLEDTool* p1) { }
    internal static void pwg(CmxwToolInitInfo* p0, CmxwLEDTool* p1) { }
    internal static void pwh(CmxwToolInitInfo* p0, CmxwMeterTool* p1) { }
    internal static void pwi(CmxwToolInitInfo* p0, CmxwMeterTool* p1) { }
    internal static void pwj(CmxwToolInitInfo* p0, CmxwSliderTool* p1) { }
    internal static void pwk(CmxwToolInitInfo* p0, CmxwSliderTool* p1) { }
    internal static void pwl(CmxwToolInitInfo* p0, CmxwTableDisplayTool* p1) { }
    internal static void pwm(CmxwToolInitInfo* p0, CmxwTableDisplayTool* p1) { }
    internal static void pwn(CmxwToolInitInfo* p0, CmxwTankTool* p1) { }
    internal static void pwo(CmxwToolInitInfo* p0, CmxwTankTool* p1) { }
    internal static void pwp(CmxwToolInitInfo* p0, CmxwThermometerTool* p1) { }
    internal static void pwq(CmxwToolInitInfo* p0, CmxwThermometerTool* p1) { }
    internal static void pws(CmxwToolInitInfo* p0, CmxwLogTableTool* p1) { }
    internal static void pwt(CmxwToolInitInfo* p0, CmxwLogTableTool* p1) { }
    internal static void pwu(CmxwToolInitInfo* p0, CmxwLogEventViewer* p1) { }
    internal static void pwv(CmxwToolInitInfo* p0, CmxwLogEventViewer* p1) { }
    internal static int pxs(rd* p0, _GUID* p1, void** p2) => default;
        internal static AFX_MSGMAP* udp() => default;
    internal static void ueb(CSharedVariableBlockView* p0) { }
    internal static AFX_MSGMAP* unf() => default;
    internal static void utt(CmxwDataViewTool* p0, _GUID p1, ImxwETool** p2) { }
    internal static AFX_MSGMAP* uzg() => default;
    internal static void uzx(CmxwDataViewToolView* p0) { }
    internal static AFX_MSGMAP* xko() => default;
    internal static void xla(CmxwDesignerToolView* p0) { }
    internal static AFX_MSGMAP* xtm() => default;
    internal static void xty(CmxwPropertiesToolView* p0) { }
    internal static AFX_MSGMAP* xzt() => default;
    internal static void yaf(CmxwToolboxToolView* p0) { }
    internal static void yct(CmxwBaseEventViewer* p0) { }
    internal static void ydd(CmxwBaseEventViewer* p0, uint p1) { }
    internal static AFX_MSGMAP* ygj() => default;
    internal static void ygw(CmxwEventView* p0) { }
    internal static int ynh(CmxwAsyncJob* p0, _GUID* p1, void** p2) => default;
    internal static void yqi(MenuBase* p0) { }
    internal static AFX_MSGMAP* yye() => default;
    internal static void yyv(CmxwTableToolView* p0) { }
    internal static CmxwToolInitInfo* zty(CmxwToolInitInfo* p0, int p1) => default;
    internal static void sdm(std.cv* ids, _GUID** categoryIDs, uint* numCategoryIDs) { }
    internal static void twh(CSharedVariableBlock* block) { }
    internal static string[] twi(int block) => null;
    internal static double twm(int block) => 0;
    internal static uint ufr() => 0;
    internal static uint umx() => 0;
    internal static uint uyy() => 0;
    internal static uint wwz() => 0;
    internal static uint xkg() => 0;
    internal static uint ygb() => 0;
    internal static uint yxw() => 0;
    internal static void SharedVariableViewOnApply(CSharedVariableBlockView* view, object sender, EventArgs e) { }
    internal static void SharedVariableViewOnMouseEnter(CSharedVariableBlockView* view, object sender, EventArgs e) { }
    internal static void ToolboxViewOnActivateMe(CmxwToolboxToolView* view, object sender, EventArgs e) { }
    internal static void EventViewOnViewCleared(CmxwEventView* view, object sender, EventArgs e) { }
    internal static void EventViewOnItemDoubleClicked(CmxwEventView* view, object sender, EventArgs e) { }
}
