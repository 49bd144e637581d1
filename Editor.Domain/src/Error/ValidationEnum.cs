namespace Editor.Domain.Error
{
    /// <summary>
    /// Negative-word validation codes, cast to long for ErrorManager.GetValidationResult.
    /// </summary>
    public enum ValidationEnum : long
    {
        NoMoreNegativeWord = 901251,
        NoMoreExcatNegativeWord = 901252,
        ExistSameExcatNegativeWordAndNegativeWord = 901259,
        NegativeWordOutOfBytes = 901443,
        ExcatNegativeWordOutOfBytes = 901444
    }

    /// <summary>
    /// Status value of a row without conflict or repeat.
    /// </summary>
    public static class EXCEPTION_MESSAGE
    {
        public const int SUCCESS = 0;
    }
}
