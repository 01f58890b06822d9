namespace Evmelia.ObroBex.Entities.DWH.DP
{
    using System.Xml;

    public interface ISampleConverter
    {
        XmlDocument ToXml(DPBatchSample sample);

        XmlDocument ToXml(object sample);

        /// <summary>
        /// Reads a report back into a rectangular double array, the opposite direction to ToXml.
        /// </summary>
        double[,] ToArray(XmlDocument report);

        /// <summary>
        /// Build a report document from sample crp
        /// </summary>
        /// <param name="tollUp">the warning value of the thickness</param>
        /// <param name="tollDown">the warning value of the thickness</param>
        void BuildReport(DPBatchSample crp, double tollUp, double tollDown);
    }

}
