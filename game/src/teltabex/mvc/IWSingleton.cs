namespace teltabex.mvc
{
    /// <summary>
    /// A view kept by MVCCharge.registerCustomSingleton while it lives.
    /// </summary>
    public interface IWSingleton
    {
    }
}
