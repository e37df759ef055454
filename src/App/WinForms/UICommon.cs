namespace UI.Common
{
    /// <summary>The shared UI namespace the views import; it holds no shared members yet.</summary>
    public static class UICommonNamespace
    {
    }
}
