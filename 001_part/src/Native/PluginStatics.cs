// The plug-in's static data: interface ids, start-up values and the exit handlers registered
// with _atexit_m.

internal unsafe partial class Module1
{
    internal static _GUID IID_ICewbGraphStyle;
    internal static _GUID IID_ICmxwPlugItem;
    internal static _GUID IID_ICmxwToolStyle;
    internal static _GUID ccq;
    internal static _GUID cer;
    internal static _GUID chp;
    internal static _GUID clc;
    internal static _GUID dgx;
    internal static _GUID gwc;
    internal static _GUID hcs;
    internal static _GUID SharedVariableBlockViewGuid;
    internal static _GUID hkw;
    internal static _GUID BaseViewerViewGuid;
    internal static _GUID hwd;
    internal static _GUID DataViewToolGuid;
    internal static _GUID DataViewToolViewGuid;
    internal static _GUID GaugeToolGuidCopy;
    internal static _GUID GaugeToolGuid;
    internal static _GUID GaugeToolViewGuid;
    internal static _GUID LargeDisplayToolGuid;
    internal static _GUID LargeDisplayToolGuidCopy;
    internal static _GUID LargeDisplayToolViewGuid;
    internal static _GUID LEDToolGuid;
    internal static _GUID LEDToolGuidCopy;
    internal static _GUID LEDToolViewGuid;
    internal static _GUID MeterToolGuid;
    internal static _GUID MeterToolGuidCopy;
    internal static _GUID MeterToolViewGuid;
    internal static _GUID jxu;
    internal static _GUID SliderToolGuidCopy;
    internal static _GUID SliderToolGuid;
    internal static _GUID SliderToolViewGuid;
    internal static _GUID TableDisplayToolGuid;
    internal static _GUID TableDisplayToolGuidCopy;
    internal static _GUID TableDisplayToolViewGuid;
    internal static _GUID TankToolGuidCopy;
    internal static _GUID TankToolGuid;
    internal static _GUID TankToolViewGuid;
    internal static _GUID ThermometerToolGuid;
    internal static _GUID ThermometerToolGuidCopy;
    internal static _GUID ThermometerToolViewGuid;
    internal static _GUID ViewerIntegratedStyleGuid;
    internal static _GUID lzv;
    internal static _GUID mbt;
    internal static _GUID mdb;
    internal static _GUID mdq;
    internal static _GUID DesignerToolGuid;
    internal static _GUID DesignerToolViewGuid;
    internal static _GUID PropertiesToolGuid;
    internal static _GUID PropertiesToolViewGuid;
    internal static _GUID ToolboxToolGuid;
    internal static _GUID ToolboxToolViewGuid;
    internal static _GUID nfd;
    internal static _GUID EventViewGuid;
    internal static _GUID EventViewerGuid;
    internal static _GUID npo;
    internal static _GUID nsj;
    internal static _GUID nvp;
    internal static _GUID ChannelViewStyleGuid;
    internal static _GUID TableToolGuid;
    internal static _GUID TableToolViewGuid;
    internal static uint SharedVariableBlockViewMessage;
    internal static uint BaseViewerViewMessage;
    internal static uint DataViewToolViewMessage;
    internal static uint DesignerToolViewMessage;
    internal static uint EventViewMessage;
    internal static uint TableToolViewMessage;
    internal static uint FloatingItemViewMessage;

    internal static void SharedVariableBlockViewExitHandler1() { }
    internal static void SharedVariableBlockViewExitHandler2() { }
    internal static void BaseViewerViewExitHandler1() { }
    internal static void BaseViewerViewExitHandler2() { }
    internal static void DataViewToolExitHandler1() { }
    internal static void DataViewToolExitHandler2() { }
    internal static void DataViewToolViewExitHandler1() { }
    internal static void DataViewToolViewExitHandler2() { }
    internal static void GaugeToolExitHandler1() { }
    internal static void GaugeToolExitHandler2() { }
    internal static void GaugeToolViewExitHandler1() { }
    internal static void GaugeToolViewExitHandler2() { }
    internal static void LargeDisplayToolExitHandler1() { }
    internal static void LargeDisplayToolExitHandler2() { }
    internal static void LargeDisplayToolViewExitHandler1() { }
    internal static void LargeDisplayToolViewExitHandler2() { }
    internal static void LEDToolExitHandler1() { }
    internal static void LEDToolExitHandler2() { }
    internal static void LEDToolViewExitHandler1() { }
    internal static void LEDToolViewExitHandler2() { }
    internal static void MeterToolExitHandler1() { }
    internal static void MeterToolExitHandler2() { }
    internal static void MeterToolViewExitHandler1() { }
    internal static void MeterToolViewExitHandler2() { }
    internal static void SliderToolExitHandler1() { }
    internal static void SliderToolExitHandler2() { }
    internal static void SliderToolViewExitHandler1() { }
    internal static void SliderToolViewExitHandler2() { }
    internal static void TableDisplayToolExitHandler1() { }
    internal static void TableDisplayToolExitHandler2() { }
    internal static void TableDisplayToolViewExitHandler1() { }
    internal static void TableDisplayToolViewExitHandler2() { }
    internal static void TankToolExitHandler1() { }
    internal static void TankToolExitHandler2() { }
    internal static void TankToolViewExitHandler1() { }
    internal static void TankToolViewExitHandler2() { }
    internal static void ThermometerToolExitHandler1() { }
    internal static void ThermometerToolExitHandler2() { }
    internal static void ThermometerToolViewExitHandler1() { }
    internal static void ThermometerToolViewExitHandler2() { }
    internal static void ViewerIntegratedStyleExitHandler1() { }
    internal static void ViewerIntegratedStyleExitHandler2() { }
    internal static void ViewerIntegratedStyleExitHandler3() { }
    internal static void ViewerIntegratedStyleExitHandler4() { }
    internal static void ViewerIntegratedStyleExitHandler5() { }
    internal static void ViewerIntegratedStyleExitHandler6() { }
    internal static void FloatingItemViewExitHandler1() { }
    internal static void FloatingItemViewExitHandler2() { }
    internal static void xel() { }
    internal static void xen() { }
    internal static void xev() { }
    internal static void xex() { }
    internal static void DesignerToolExitHandler1() { }
    internal static void DesignerToolViewExitHandler1() { }
    internal static void DesignerToolViewExitHandler2() { }
    internal static void PropertiesToolExitHandler1() { }
    internal static void PropertiesToolViewExitHandler1() { }
    internal static void PropertiesToolViewExitHandler2() { }
    internal static void ToolboxToolExitHandler1() { }
    internal static void ToolboxToolViewExitHandler1() { }
    internal static void ToolboxToolViewExitHandler2() { }
    internal static void EventViewExitHandler1() { }
    internal static void EventViewExitHandler2() { }
    internal static void EventViewerExitHandler1() { }
    internal static void EventViewerExitHandler2() { }
    internal static void EventViewerExitHandler3() { }
    internal static void ylx() { }
    internal static void ylz() { }
    internal static void ymb() { }
    internal static void ChannelViewStyleExitHandler1() { }
    internal static void ChannelViewStyleExitHandler2() { }
    internal static void ChannelViewStyleExitHandler3() { }
    internal static void ChannelViewStyleExitHandler4() { }
    internal static void ChannelViewStyleExitHandler5() { }
    internal static void ChannelViewStyleExitHandler6() { }
    internal static void TableToolExitHandler1() { }
    internal static void TableToolExitHandler2() { }
    internal static void TableToolExitHandler3() { }
    internal static void TableToolExitHandler4() { }
    internal static void TableToolExitHandler5() { }
    internal static void TableToolViewExitHandler1() { }
    internal static void TableToolViewExitHandler2() { }
}
