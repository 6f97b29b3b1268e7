/*
 * Two enums naming card item kinds and card item origins.
 */
namespace QuameRa.Forms.Base.Controles
{
    public enum SiCardItemType
    {
        Info,
        Success,
        Warning,
        Error
    }

    public enum SiCardItemOrigem
    {
        ValidarCampos
    }
}
