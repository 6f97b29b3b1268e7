namespace WooManager.Enums
{
    /// <summary>
    /// Which characters a SiTextBox accepts (OnlyLetters, OnlyNumbers) or which format FormInput
    /// requires before OK (Email, Url).
    /// </summary>
    public enum TextType
    {
        None,
        OnlyLetters,
        OnlyNumbers,
        Email,
        Url
    }
}
