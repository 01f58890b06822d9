namespace Evmelia.ObroBex.Entities.Tracking.ApplicationEnums
{
    /// <summary>
    /// Tipi di evento: 
    /// UpEdgeTrigger: trigger per passaggio a true
    /// DownEdgeTrigger: trigger per passaggio a false
    /// Equal: uguaglianza
    /// MinorEqual: minore o uguale
    /// MajorEqual: maggiore o uguale
    /// Between: nel range (minimo e massimo)
    /// NotBetween: fuori dal range (minimo e massimo)
    /// </summary>
    public enum EventTypeValue
    {
        /// <summary>
        /// After the first member, the values are powers of two. UpEdgeTrigger is 0, so it cannot
        /// be tested as a bit.
        /// </summary>
        UpEdgeTrigger = 0,

        DownEdgeTrigger = 2,

        Equal = 4,

        MinorEqual = 8,

        MajorEqual = 16,

        Between = 32,

        NotBetween = 64,

        OnChange = 128
    }
}
