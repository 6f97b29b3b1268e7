namespace QuameRa.Forms.Base.Extensions
{
    /// <summary>
    /// Which side Resize keeps at the size given.
    /// </summary>
    public enum Orientacao
    {
        Horizontal,
        Vertical
    }
}
