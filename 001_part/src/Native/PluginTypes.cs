// The plug-in's own native types, declared from how the part uses them (most only through pointers).
using System;

internal struct CSharedVariableBlock { }
internal unsafe struct CSharedVariableBlockView
{
    internal sealed class delegate_proxy_type
    {
        internal CSharedVariableBlockView* m_p_native_target;
        internal delegate_proxy_type(CSharedVariableBlockView* pNativeTarget) { m_p_native_target = pNativeTarget; }
        internal void OnApplyEvent(object sender, EventArgs e) => Module1.SharedVariableViewOnApply(m_p_native_target, sender, e);
        internal void OnMouseEnter(object sender, EventArgs e) => Module1.SharedVariableViewOnMouseEnter(m_p_native_target, sender, e);
    }
}
internal struct CewbConfigurationView { }
internal struct CewbDigitalGraph { }
internal struct CewbFrequencyGraph { }
internal struct CewbHistogramGraph { }
internal struct CewbMainViewer { }
internal struct CewbNyquistGraph { }
internal struct CewbReplacementContainer { }
internal struct CewbScalarChart { }
internal struct CewbScalarGraph { }
internal struct CewbScalarXYGraph { }
internal struct CewbTimeWaveformGraph { }
internal struct CewbTimeXYGraph { }
internal struct CewbWaveformChart { }
internal struct CewbXYGraph { }
internal struct ChannelViewStyleObject { }
internal struct CmxwBaseEventViewer { }
internal struct CmxwBaseViewerPopupMenu { }
internal struct CmxwBaseViewerTool { }
internal unsafe struct CmxwBaseViewerView
{
    internal sealed class delegate_proxy_type
    {
        internal CmxwBaseViewerView* m_p_native_target;
        internal delegate_proxy_type(CmxwBaseViewerView* pNativeTarget) { m_p_native_target = pNativeTarget; }
    }
}
internal struct CmxwBoolDotNetChange { }
internal struct CmxwChannelViewStyle { }
internal struct CmxwDataViewClosedDlg { }
internal unsafe struct CmxwDataViewTool
{
    // A viewer entry: 16 bytes, then its name as a 28-byte wide string.
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 44)]
    internal struct ViewerInfo { }
    internal sealed class delegate_proxy_type
    {
        internal CmxwDataViewTool* m_p_native_target;
        internal delegate_proxy_type(CmxwDataViewTool* pNativeTarget) { m_p_native_target = pNativeTarget; }
    }
}
internal struct CmxwDataViewToolView { }
internal struct CmxwDesignerTool { }
internal unsafe struct CmxwDesignerToolView
{
    internal sealed class delegate_proxy_type
    {
        internal CmxwDesignerToolView* m_p_native_target;
        internal delegate_proxy_type(CmxwDesignerToolView* pNativeTarget) { m_p_native_target = pNativeTarget; }
    }
}
internal struct CmxwDotNetChange { }
internal struct CmxwDotNetPluginsApp { }
internal unsafe struct CmxwDotNetUIManager
{
    internal sealed class delegate_proxy_type
    {
        internal CmxwDotNetUIManager* m_p_native_target;
        internal delegate_proxy_type(CmxwDotNetUIManager* pNativeTarget) { m_p_native_target = pNativeTarget; }
    }
}
internal struct CmxwDoubleDotNetChange { }
internal struct CmxwDropBlockPopup { }
internal unsafe struct CmxwEventView
{
    internal sealed class delegate_proxy_type
    {
        internal CmxwEventView* m_p_native_target;
        internal delegate_proxy_type(CmxwEventView* pNativeTarget) { m_p_native_target = pNativeTarget; }
        internal void OnGoToItem(object sender, long id) => Module1.EventViewOnGoToItem(m_p_native_target, sender, id);
        internal void OnViewCleared(object sender, EventArgs e) => Module1.EventViewOnViewCleared(m_p_native_target, sender, e);
        internal void OnItemDoubleClicked(object sender, EventArgs e) => Module1.EventViewOnItemDoubleClicked(m_p_native_target, sender, e);
    }
}
internal struct CmxwEventViewer { }
internal struct CmxwGaugeTool { }
internal struct CmxwGaugeToolView { }
internal struct CmxwHWTableTool { }
internal struct CmxwLEDTool { }
internal struct CmxwLEDToolView { }
internal struct CmxwLargeDisplayTool { }
internal struct CmxwLargeDisplayToolView { }
internal struct CmxwLogEventViewer { }
internal struct CmxwLogTableTool { }
internal struct CmxwMeterTool { }
internal struct CmxwMeterToolView { }
internal unsafe struct CmxwOptionsDlg
{
    // An option value: a 28-byte wide string and 16 bytes more.
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 44)]
    internal struct StrVal { }
    internal sealed class delegate_proxy_type
    {
        internal CmxwOptionsDlg* m_p_native_target;
        internal delegate_proxy_type(CmxwOptionsDlg* pNativeTarget) { m_p_native_target = pNativeTarget; }
    }
}
internal unsafe struct CmxwPropertiesTool
{
    internal sealed class delegate_proxy_type
    {
        internal CmxwPropertiesTool* m_p_native_target;
        internal delegate_proxy_type(CmxwPropertiesTool* pNativeTarget) { m_p_native_target = pNativeTarget; }
    }
}
internal struct CmxwPropertiesToolView { }
internal struct CmxwShortDotNetChange { }
internal struct CmxwSliderTool { }
internal struct CmxwSliderToolView { }
internal struct CmxwTableDisplayTool { }
internal struct CmxwTableDisplayToolView { }
internal struct CmxwTableTool { }
internal struct CmxwTableToolView { }
internal struct CmxwTankTool { }
internal struct CmxwTankToolView { }
internal struct CmxwThermometerTool { }
internal struct CmxwThermometerToolView { }
internal struct CmxwToolInitInfo { }
internal struct CmxwToolboxTool { }
internal unsafe struct CmxwToolboxToolView
{
    internal sealed class delegate_proxy_type
    {
        internal CmxwToolboxToolView* m_p_native_target;
        internal delegate_proxy_type(CmxwToolboxToolView* pNativeTarget) { m_p_native_target = pNativeTarget; }
        internal void OnActivateMe(object sender, EventArgs e) => Module1.ToolboxViewOnActivateMe(m_p_native_target, sender, e);
    }
}
internal struct CmxwUINTDotNetChange { }
internal struct CmxwUpdateSharedVarModifier { }
internal struct CmxwViewerIntegratedStyle { }
internal struct ConfigurationViewObject { }
internal struct ConfigurationViewPlugItem { }
internal struct ConfigurationViewStyleObject { }
internal struct ConfigurationViewToolItem { }
internal struct ConfigurationViewToolItemObject { }
internal struct CustomToolItem { }
internal struct CustomToolItemObject { }
internal struct DataFilePlugItem { }
internal struct DataFilePlugItemObject { }
internal struct DataViewToolObject { }
internal struct DelegateProxyRoot { }
internal struct DesignerToolObject { }
internal struct DigitalGraphObject { }
internal struct DigitalGraphPlugItem { }
internal struct DigitalGraphStyleObject { }
internal struct DigitalGraphToolItem { }
internal struct DigitalGraphToolItemObject { }
internal struct EventViewerObject { }
internal struct FrequencyGraphObject { }
internal struct FrequencyGraphPlugItem { }
internal struct FrequencyGraphStyleObject { }
internal struct FrequencyGraphToolItem { }
internal struct FrequencyGraphToolItemObject { }
internal struct GaugeToolObject { }
internal struct HWTableToolObject { }
internal struct HistogramGraphObject { }
internal struct HistogramGraphPlugItem { }
internal struct HistogramGraphStyleObject { }
internal struct HistogramGraphToolItem { }
internal struct HistogramGraphToolItemObject { }
internal struct LEDToolObject { }
internal struct LargeDisplayToolObject { }
internal struct LogEventViewerObject { }
internal struct LogEventViewerPlugItem { }
internal struct LogEventViewerPlugItemObject { }
internal struct LogTablePlugItem { }
internal struct LogTablePlugItemObject { }
internal struct LogTableToolObject { }
internal struct MainViewerObject { }
internal struct MeterToolObject { }
internal struct NyquistGraphObject { }
internal struct NyquistGraphPlugItem { }
internal struct NyquistGraphStyleObject { }
internal struct NyquistGraphToolItem { }
internal struct NyquistGraphToolItemObject { }
internal struct OptionsDlgRoot { }
internal struct PropertiesToolObject { }
internal struct PropertySpecRoot { }
internal struct ReplacementContainerObject { }
internal struct ReplacementContainerPlugItem { }
internal struct ReplacementContainerStyleObject { }
internal struct ReplacementContainerToolItem { }
internal struct ReplacementContainerToolItemObject { }
internal struct ScalarChartObject { }
internal struct ScalarChartPlugItem { }
internal struct ScalarChartStyleObject { }
internal struct ScalarChartToolItem { }
internal struct ScalarChartToolItemObject { }
internal struct ScalarGraphObject { }
internal struct ScalarGraphPlugItem { }
internal struct ScalarGraphStyleObject { }
internal struct ScalarGraphToolItem { }
internal struct ScalarGraphToolItemObject { }
internal struct ScalarXYGraphObject { }
internal struct ScalarXYGraphToolItem { }
internal struct ScalarXYGraphToolItemObject { }
internal struct SharedVariableBlockObject { }
internal struct SliderToolObject { }
internal struct TableDisplayToolObject { }
internal struct TankToolObject { }
internal struct ThermometerToolObject { }
internal struct TimeWaveformGraphObject { }
internal struct TimeWaveformGraphToolItem { }
internal struct TimeWaveformGraphToolItemObject { }
internal struct TimeXYGraphObject { }
internal struct TimeXYGraphToolItem { }
internal struct TimeXYGraphToolItemObject { }
internal struct ToolboxToolObject { }
internal struct ViewerIntegratedStyleObject { }
internal struct WaveformChartObject { }
internal struct WaveformChartToolItem { }
internal struct WaveformChartToolItemObject { }
internal struct XYGraphObject { }
internal struct XYGraphToolItem { }
internal struct XYGraphToolItemObject { }
internal struct SubscriberHandle { }
internal struct VariableListHandle { }
internal struct SharedVariableViewProxyHandle { }
internal struct BlockContainerAutoPtr { }
internal struct SharedVariableBlockViews { }
internal struct abw { }
internal struct acy { }
internal struct BaseViewerViewProxyHandle { }
internal struct ToolStateHandle { }
internal struct aep { }
internal struct afj { }
internal struct DataManager4AutoPtr { }
internal struct agg { }
internal struct ContainerAutoPtr { }
internal struct DataViewToolViews { }
internal struct ahz { }
internal struct GaugeToolViews { }
internal struct ajj { }
internal struct LargeDisplayToolViews { }
internal struct aks { }
internal struct LEDToolViews { }
internal struct amb { }
internal struct MeterToolViews { }
internal struct anl { }
internal struct SliderToolViews { }
internal struct aou { }
internal struct TableDisplayToolViews { }
internal struct aqd { }
internal struct TankToolViews { }
internal struct arm { }
internal struct ThermometerToolViews { }
internal struct asx { }
internal struct aus { }
internal struct auw { }
internal struct avy { }
internal struct avz { }
internal struct awy { }
internal struct DesignerToolViewProxyHandle { }
internal struct DesignerToolViews { }
internal struct aye { }
internal struct DesignerViewControlHost { }
internal struct ayh { }
internal struct ayj { }
internal struct ayl { }
internal struct ayo { }
internal struct ayp { }
internal struct ays { }
internal struct ayt { }
internal unsafe struct ayu
{
    internal struct _Node { internal int _Left, _Parent, _Right; }
}
internal struct ayv { }
internal struct ayx { }
internal unsafe struct ayy
{
    internal struct _Node { internal int _Left, _Parent, _Right; }
}
internal struct azb { }
internal struct azc { }
internal struct azl { }
internal struct PropertiesToolViews { }
internal struct PropertyViewControlHost { }
internal struct azw { }
internal struct azy { }
internal struct baa { }
internal struct bac { }
internal struct bae { }
internal struct baf { }
internal struct bah { }
internal unsafe struct baj
{
    internal struct _Node { internal int _Left, _Parent, _Right; }
}
internal struct bak { }
internal struct bam { }
internal unsafe struct ban
{
    internal struct _Node { internal int _Left, _Parent, _Right; }
}
internal struct baq { }
internal struct bar { }
internal struct ToolboxToolViewProxyHandle { }
internal struct ToolboxToolViews { }
internal struct ToolboxControlHost { }
internal struct bbj { }
internal struct bbl { }
internal struct bbn { }
internal struct bbp { }
internal struct bbr { }
internal struct bbs { }
internal struct bbt { }
internal unsafe struct bbv
{
    internal struct _Node { internal int _Left, _Parent, _Right; }
}
internal struct bbw { }
internal struct bby { }
internal unsafe struct bbz
{
    internal struct _Node { internal int _Left, _Parent, _Right; }
}
internal struct bcc { }
internal struct bcd { }
internal struct EventViewProxyHandle { }
internal struct BaseEventViewerViews { }
internal struct bdn { }
internal struct bec { }
internal struct bfe { }
internal struct AsyncJobObject { }
internal struct bfg { }
internal struct bfh { }
internal struct bfw { }
internal struct TableToolViews { }
internal struct cb { }
internal struct cg { }
internal struct EProgrammaticParameterAutoPtr { }
internal struct cj { }
internal struct EventsHelperHandle { }
internal struct dq { }
internal struct TaskAutoPtr { }
internal struct EData6AutoPtr { }
internal struct BrokerAutoPtr { }
internal struct mq { }
internal struct PropertySpecHandle { }
internal struct ObserverHandle { }
internal struct OptionsDlgProxyHandle { }
internal struct nt { }
internal struct DataManager2AutoPtr { }
internal struct oy { }
internal struct UnitsInterfaceAutoPtr { }
internal struct DataViewToolProxyHandle { }
internal struct PropertiesToolProxyHandle { }
internal struct PluginManagerAutoPtr { }
internal struct UserOptionObject { }
internal struct rb { }
internal struct rc { }
internal struct rd { }
internal struct rf { }
internal struct rh { }
internal struct rj { }
internal struct rl { }
internal struct rn { }
internal struct rp { }
internal struct rr { }
internal struct rt { }
internal struct ru { }
internal struct CewbSharedViewerHelper { }
internal struct CewbFrequencyGraphSubclass { }
internal struct CewbTimeWaveformGraphSubclass { }
internal struct CewbScalarGraphSubclass { }
internal struct CewbScalarChartSubclass { }
internal struct CewbXYGraphSubclass { }
internal struct CewbReplacementContainerSubclass { }
internal struct CewbDigitalGraphSubclass { }
internal struct CewbConfigurationViewSubclass { }
internal struct dw { }
internal struct ScalarGraphStyle { }
internal struct ScalarChartStyle { }
internal struct ReplacementContainerStyle { }
internal struct NyquistGraphStyle { }
internal struct HistogramGraphStyle { }
internal struct FrequencyGraphStyle { }
internal struct DigitalGraphStyle { }
internal struct ConfigurationViewStyle { }
