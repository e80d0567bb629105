namespace LuaFramework
{
    // The numbers are those the Views definitions use: the order in which ViewBase's switches name
    // the values, from 0.

    /// <summary>Background behind a view: none, a blocking one, or one that closes the view when clicked.</summary>
    public enum BgStyle
    {
        None,
        None_Modal,
        None_Close,
        BlackAlpha_Modal,
        BlackAlpha_Close,
        Blur_Modal,
        Blur_Close,
    }

    /// <summary>The tween a view appears and disappears with.</summary>
    public enum ShowStyle
    {
        NoEffect,
        PopMiddle,
        MoveUp,
        MoveDown,
        MoveLeft,
        MoveRight,
        MoveUp_EASE_OUT,
        MoveDown_EASE_OUT,
        MoveLeft_EASE_OUT,
        MoveRight_EASE_OUT,
    }

    /// <summary>What is kept once a view is hidden: nothing, the view itself, its bundle or its asset.</summary>
    public enum ViewCacheType
    {
        None,
        CacheView,
        CacheAB,
        CacheAsset,
    }
}
