namespace Evmelia.ObroBex.Entities.QualityCheck.ApplicationEnums
{
    /// <summary>
    /// Paper types
    /// -Template (model),
    /// -Concrete (real),
    /// -All (all papers)
    /// All papers mean Template and Concrete
    /// </summary>
    public enum PaperType
    {
        /// <summary>
        /// All is 3, not 2. Template is the default 0.
        /// </summary>
        Template = 0,
        Concrete = 1,
        All = 3
    }
}
