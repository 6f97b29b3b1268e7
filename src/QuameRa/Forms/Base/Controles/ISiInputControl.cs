namespace QuameRa.Forms.Base.Controles
{
    /// <summary>
    /// What every Si input control offers to the forms and to the field validation.
    /// </summary>
    public interface ISiInputControl
    {
        bool Obrigatorio { get; set; }
        bool TabEnter { get; set; }
        string Description { get; set; }
        string SValue { get; }
        void SetBackGroundColor();
    }
}
