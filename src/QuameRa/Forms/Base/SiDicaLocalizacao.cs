namespace QuameRa.Forms.Base
{
    /// <summary>
    /// Where FormHints places a hint beside its control.
    /// </summary>
    public enum SiDicaLocalizacao
    {
        Padrao
    }
}
