namespace Evmelia.ObroBex.Entities.ProductionOrder.ApplicationEnums
{
    public enum ConfirmStatus
    {
        /// <summary>
        /// Implicit values 0 to 4. Temp, at 0, is what an unset field reads as.
        /// </summary>
        Temp, //temporanea non viene stampata finche utente diverso
        New, //prima stampa di una sua conferma brand nuovo 
        Printed, //Stampa già inviata alla stampante
        Waiting, //Stampa in attesa nella queue di stampa
        Printing, //Stampa ancora in via di formazione
    }
}
