/// <summary>
/// StartApp's banner: one lazily made instance, with its SDK object separate from N_StartApp's.
/// </summary>
public class N_StartApp_Banner : N_Banner
{
    static N_StartApp_Banner local;

    N_StartApp_Banner() : base("StartApp")
    {
    }
    public static N_StartApp_Banner Instance()
    {
        return local ??= new N_StartApp_Banner();
    }
}
