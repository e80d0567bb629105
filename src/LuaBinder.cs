using LuaInterface;

/// <summary>
/// Registers every tolua wrap with a Lua state, each inside the module of its type's namespace
/// (a nested type inside its outer class), base classes before the classes that derive from them.
/// </summary>
public static class LuaBinder
{
    public static void Bind(LuaState L)
    {
        L.BeginModule(null);
        ScrollViewWithBarWrap.Register(L);
        L.BeginModule("System");
        System_EventArgsWrap.Register(L);
        L.BeginModule("IO");
        System_IO_FileSystemInfoWrap.Register(L);
        System_IO_DirectoryInfoWrap.Register(L);
        L.EndModule();
        L.BeginModule("Text");
        L.BeginModule("RegularExpressions");
        System_Text_RegularExpressions_RegexWrap.Register(L);
        L.EndModule();
        L.EndModule();
        L.BeginModule("Xml");
        System_Xml_XmlNodeWrap.Register(L);
        System_Xml_XmlAttributeWrap.Register(L);
        System_Xml_XmlDocumentWrap.Register(L);
        System_Xml_XmlNamedNodeMapWrap.Register(L);
        System_Xml_XmlAttributeCollectionWrap.Register(L);
        System_Xml_XmlNodeTypeWrap.Register(L);
        L.EndModule();
        L.EndModule();
        L.BeginModule("LuaInterface");
        LuaInterface_EventObjectWrap.Register(L);
        LuaInterface_LuaConstructorWrap.Register(L);
        LuaInterface_LuaFieldWrap.Register(L);
        LuaInterface_LuaMethodWrap.Register(L);
        LuaInterface_LuaPropertyWrap.Register(L);
        L.EndModule();
        L.BeginModule("LuaFramework");
        LuaFramework_AniBaseWrap.Register(L);
        LuaFramework_AniEventArgsWrap.Register(L);
        LuaFramework_AniTwoPointParabolaWrap.Register(L);
        LuaFramework_AniTwoPointStraightOutRorateWrap.Register(L);
        LuaFramework_AniTwoPointStraightWrap.Register(L);
        LuaFramework_AnimationControllerWrap.Register(L);
        LuaFramework_AppConstWrap.Register(L);
        LuaFramework_ArrayUtilsWrap.Register(L);
        LuaFramework_BadWordUtilsWrap.Register(L);
        LuaFramework_BaseMonoWrap.Register(L);
        LuaFramework_CSharpSingle_LuaFramework_LocalizationWrap.Register(L);
        LuaFramework_CaptureUtilsWrap.Register(L);
        LuaFramework_ChatScrollViewWrap.Register(L);
        LuaFramework_ClipboardWrap.Register(L);
        LuaFramework_ColorUtilsWrap.Register(L);
        LuaFramework_ControllerCoreWrap.Register(L);
        LuaFramework_DragObjectWrap.Register(L);
        LuaFramework_EncryptUtilsWrap.Register(L);
        LuaFramework_FacadeWrap.Register(L);
        LuaFramework_GameObjectPoolWrap.Register(L);
        LuaFramework_GradientWrap.Register(L);
        LuaFramework_HitOutTargetWrap.Register(L);
        LuaFramework_ImageSliceFilledWrap.Register(L);
        LuaFramework_IOUtilsWrap.Register(L);
        LuaFramework_Language3Wrap.Register(L);
        LuaFramework_ListUtilsWrap.Register(L);
        LuaFramework_LocalizationWrap.Register(L);
        LuaFramework_LocalpushMgrWrap.Register(L);
        LuaFramework_NotificationCoreWrap.Register(L);
        LuaFramework_PhysicalNetworkInterfaceWrap.Register(L);
        LuaFramework_StringUtilsWrap.Register(L);
        LuaFramework_TableViewWrap.Register(L);
        LuaFramework_TableViewSectionWrap.Register(L);
        LuaFramework_TextLinkWrap.Register(L);
        LuaFramework_ThreadManagerWrap.Register(L);
        LuaFramework_TimePointUtilsWrap.Register(L);
        LuaFramework_TimerManagerWrap.Register(L);
        LuaFramework_ViewAttriWrap.Register(L);
        LuaFramework_ViewLayersWrap.Register(L);
        LuaFramework_XmlUtilsWrap.Register(L);
        LuaFramework_ZipUtilsWrap.Register(L);
        L.BeginModule("TableView");
        LuaFramework_TableView_SelectionModeWrap.Register(L);
        L.EndModule();
        L.EndModule();
        L.EndModule();
    }
}
