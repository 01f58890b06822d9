namespace Evmelia.ObroBex.Entities.Recipe.ApplicationEnums
{
    /// <summary>
    /// 
    /// <b>RecipeEntityType</b> is an helper to help you understand which recipient the order entity belong to
    /// befor we get a better ORM like NHibernate<br>
    /// Notice that the numeric index is the same as entity index it blongs to!
    /// </summary>
    public enum RecipeEntityType
    {
        /// <summary>
        /// Default
        /// </summary>
        None = 0,
        /// <summary>
        /// The values match entity indexes, so they are sparse and must not be renumbered or made
        /// implicit.
        /// </summary>
        Batch = 3,
        ProductionOrder = 7,
        ProductCode = 9,
        Operation = 15,
        Bench = 18,
        Heat = 19,
        //e' l'indice dell'entita che usa per la definizione di alcuni parametri rispetto ad un array
        //es array lungo 2=> [0][1] => [ForminValue][ToValue]
        Week = 22,
        
        Day = 25,

        Shift = 40
    }
}
