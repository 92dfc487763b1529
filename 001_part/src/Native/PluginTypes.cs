// The plug-in's own native types, declared from how the part uses them (most only through pointers).
using System;

/// <summary>
/// These types are declared empty: only pointers to them are used, and all access goes through byte
/// offsets. The sizeof of an empty struct is 1, so it must never stand in for a native size.
/// </summary>
internal struct CSharedVariableBlock { }
internal unsafe struct CSharedVariableBlockView
{
    /// <summary>
    /// The proxy holds a raw native pointer that the garbage collector does not track. The view
    /// must outlive every event subscription to this proxy, or a raised event would reach freed
    /// memory.
    /// </summary>
    internal sealed class delegate_proxy_type
    {
        /// <summary>
        /// This is set once by the constructor and never changed.
        /// </summary>
        internal CSharedVariableBlockView* m_p_native_target;
        internal delegate_proxy_type(CSharedVariableBlockView* pNativeTarget) { m_p_native_target = pNativeTarget; }
        /// <summary>
        /// Both handlers match the EventHandler signature, so they can be attached to the control's
        /// events directly.
        /// </summary>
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
    /// <summary>
    /// This proxy only keeps its target; it forwards no events.
    /// </summary>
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
        /// <summary>
        /// The item id is passed on unchanged as a 64-bit value.
        /// </summary>
        internal void OnGoToItem(object sender, long id) => Module1.yhd(m_p_native_target, sender, id);
        /// <summary>
        /// Clearing records the hint and redraws, while a double click goes to the item's source.
        /// </summary>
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
/// <summary>
/// The info's 316-byte layout is known only from the offsets PluginNative uses. An allocation must
/// ask for 316 bytes, not sizeof.
/// </summary>
internal struct CmxwToolInitInfo { }
internal struct CmxwToolboxTool { }
internal unsafe struct CmxwToolboxToolView
{
    internal sealed class delegate_proxy_type
    {
        internal CmxwToolboxToolView* m_p_native_target;
        internal delegate_proxy_type(CmxwToolboxToolView* pNativeTarget) { m_p_native_target = pNativeTarget; }
        /// <summary>
        /// Activation moves focus to the hosted control, if there is one.
        /// </summary>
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
internal struct aba { }
internal struct abe { }
internal struct abm { }
internal struct abo { }
internal struct abp { }
internal struct abw { }
internal struct acy { }
internal struct adj { }
internal struct ael { }
internal struct aep { }
internal struct afj { }
internal struct agb { }
internal struct agg { }
internal struct agn { }
internal struct ahc { }
internal struct ahz { }
internal struct ais { }
internal struct ajj { }
internal struct akc { }
internal struct aks { }
internal struct all { }
internal struct amb { }
internal struct amu { }
internal struct anl { }
internal struct aoe { }
internal struct aou { }
internal struct apn { }
internal struct aqd { }
internal struct aqw { }
internal struct arm { }
internal struct asg { }
internal struct asx { }
internal struct aus { }
internal struct auw { }
internal struct avy { }
internal struct avz { }
internal struct awy { }
internal struct axm { }
internal struct axn { }
internal struct aye { }
internal struct ayf { }
internal struct ayh { }
internal struct ayj { }
internal struct ayl { }
internal struct ayo { }
internal struct ayp { }
internal struct ays { }
internal struct ayt { }
internal unsafe struct ayu
{
    /// <summary>
    /// This declares three 32-bit links, 12 bytes in all. They hold node addresses as int, so they
    /// fit only 32-bit pointers.
    /// </summary>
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
internal struct azm { }
internal struct azu { }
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
internal struct baz { }
internal struct bba { }
internal struct bbh { }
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
internal struct bcn { }
internal struct bco { }
internal struct bdn { }
internal struct bec { }
internal struct bfe { }
internal struct bff { }
internal struct bfg { }
internal struct bfh { }
internal struct bfw { }
internal struct bgp { }
internal struct cb { }
internal struct cg { }
internal struct ci { }
internal struct cj { }
internal struct cp { }
internal struct dq { }
internal struct fm { }
internal struct fr { }
internal struct fv { }
internal struct mq { }
internal struct mr { }
internal struct ms { }
internal struct mv { }
internal struct nt { }
internal struct ou { }
internal struct oy { }
internal struct pd { }
internal struct qt { }
internal struct qu { }
internal struct qy { }
internal struct ra { }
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
/// <summary>
/// These style types are the objects the style interface queries hand back as themselves.
/// </summary>
internal struct ScalarGraphStyle { }
internal struct ScalarChartStyle { }
internal struct ReplacementContainerStyle { }
internal struct NyquistGraphStyle { }
internal struct HistogramGraphStyle { }
internal struct FrequencyGraphStyle { }
internal struct DigitalGraphStyle { }
internal struct ConfigurationViewStyle { }
