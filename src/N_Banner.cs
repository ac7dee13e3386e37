/// <summary>
/// A network's banner: shown and hidden rather than used up.
/// </summary>
public class N_Banner : N_Network
{
    protected N_Banner(string network) : base(network)
    {
    }
    public override void ShowAds()
    {
        sdk.Banner(true);
    }
    public void HideAds()
    {
        sdk.Banner(false);
    }
}
