using System;
using System.Xml;
using System.Collections.Generic;
using System.Globalization;
using Evmelia.ObroBex.Entities.ElMath;
using Evmelia.ObroBex.Entities.ApplicationEnums;
using Evmelia.ObroBex.Entities.Recipe.ApplicationEnums;
using Evmelia.ObroBex.Entities.DWH.ApplicationEnums;

namespace Evmelia.ObroBex.Entities.DWH.DP
{
    public class StandardSampleConverter2 : ISampleConverter
    {
        #region Constants

        private const string CULTURE_NAME = "en-US";

        protected const int ARRAY_D_LENGTH = 0;
        private const int ARRAY_X = 0;
        private const int ARRAY_M = 1;
        private const int ARRAY_D = 2;

        /* node */
        private const string XML_ROOT_NODE = "XmlSamples";
        private const string XML_ROOT_Title = "ReportSchema";
        private const string XML_ROOT_FileVersion = "FileVersion";
        private const string XML_ROOT_FileVersionN = "1.0";
        private const string XML_GRP_SAMPLES = "SampleCollection";
        private const string XML_GRP_SAMPLE = "Sample";
        private const string XML_ATR_SAMPLE_NUMBER = "i";
        private const string XML_XPOSITION = "XPosition";
        private const string XML_MEASURE = "Measure";
        private const string XML_SAMPLE_LENGTH = "SampleLength";

        #endregion

        #region "Funzioni Implementate dall'interfaccia" 

        /// <summary>
        /// Converte il campione contenuto nell'oggetto sample in XML
        /// </summary>
        /// <param name="sample"></param>
        /// <returns></returns>
        public XmlDocument ToXml(DPBatchSample sample)
        {
            if (sample == null)
                return null;

            if (sample.Samples.Length <= 0)
                return null;
            
            XmlDocument xdoc = new XmlDocument();
            AddHeader(xdoc);
                XmlElement xroot = AddRoot(xdoc);

                FeatureToXml("Entity", sample.Entity, xdoc, xroot);
                FeatureToXml("EntityType", RecipeEntityTypeEnum.RecipeEntityTypeEnumToDb(sample.EntityType.Value), xdoc, xroot);
                FeatureToXml("Batch", sample.BatchCode, xdoc, xroot);
                FeatureToXml("InsDate", sample.InsDate, xdoc, xroot);
                FeatureToXml("Workcenter", sample.Workcenter, xdoc, xroot);
                FeatureToXml("Machine", sample.Machine, xdoc, xroot);
                FeatureToXml("MeasureType", sample.Type.ToString(), xdoc, xroot);
                FeatureToXml("IsDateTime", sample.IsDateTime.ToString(), xdoc, xroot);
                FeatureToXml("IsPosition", sample.IsPosition.ToString(), xdoc, xroot);
                FeatureToXml("MeasureName", sample.Name, xdoc, xroot);
                FeatureToXml("Alloy", sample.Alloy, xdoc, xroot);
                FeatureToXml("Average", sample.Average, xdoc, xroot);
                FeatureToXml("AverageInToll", sample.AverageInToll, xdoc, xroot);
                FeatureToXml("AverageOutDownToll", sample.AverageOutDownToll, xdoc, xroot);
                FeatureToXml("AverageOutUpToll", sample.AverageOutUpToll, xdoc, xroot);
                FeatureToXml("DownToll", sample.DownToll, xdoc, xroot);
                FeatureToXml("Length", sample.Length, xdoc, xroot);
                FeatureToXml("LengthInToll", sample.LengthInToll, xdoc, xroot);
                FeatureToXml("LengthOutDownToll", sample.LengthOutDownToll, xdoc, xroot);
                FeatureToXml("LengthOutUpToll", sample.LengthOutUpToll, xdoc, xroot);
                FeatureToXml("LengthUM", sample.LengthUM, xdoc, xroot);
                FeatureToXml("LinkedBatch1", sample.LinkedBatch1, xdoc, xroot);
                FeatureToXml("LinkedBatch2", sample.LinkedBatch2, xdoc, xroot);
                FeatureToXml("LinkedBatch3", sample.LinkedBatch3, xdoc, xroot);
                FeatureToXml("Material", sample.Material, xdoc, xroot);
                FeatureToXml("Maximun", sample.Maximun, xdoc, xroot);
                FeatureToXml("Minimun", sample.Minimun, xdoc, xroot);
                FeatureToXml("Nominal", sample.Nominal, xdoc, xroot);
                FeatureToXml("Pass", sample.Pass, xdoc, xroot);
                FeatureToXml("PassTot", sample.PassTot, xdoc, xroot);
                FeatureToXml("Quality", sample.Quality, xdoc, xroot);
                FeatureToXml("StandardDeviation", sample.StandardDeviation, xdoc, xroot);
                FeatureToXml("Thickness", sample.Thickness, xdoc, xroot);
                FeatureToXml("UM", sample.UM, xdoc, xroot);
                FeatureToXml("UpToll", sample.UpToll, xdoc, xroot);
                FeatureToXml("Width", sample.Width, xdoc, xroot);

                AddSamples(sample.Samples, xdoc, xroot, ARRAY_M);
            return xdoc;
        }

        /// <summary>
        /// Metodo per il riconoscimento marsheliano
        /// </summary>
        /// <param name="sample"></param>
        /// <returns></returns>
        public virtual XmlDocument ToXml(object sample)
        {
            if (sample is DPBatchSample)
                return ToXml((DPBatchSample)sample);
            else
                return null;
        }

        /// <summary>
        /// Trasferisce i valori del campione dall'oggetto report, conservato
        /// come campo XML nel DB, ad un array di double, che aumenta l'accessibilità
        /// del report generato, rendendolo disponibile a moduli basati su tecnologia
        /// differente, o con diversità implementative rilevanti.
        /// Allarga, inoltre, gli orizzonti del prodotto, rendendolo più suscettibile
        /// di essere applicato a macchine diverse, aventi differenti criteri di
        /// memorizzazione del pezzo.
        /// </summary>
        /// <param name="report">Il report in formato XML.</param>
        /// <returns>L'array dei campioni. Dimensioni: Nc x 2,
        /// Nc = numero campioni prodotti.</returns>
        public double[,] ToArray(XmlDocument report)
        {
            CultureInfo ciUsa = new CultureInfo(CULTURE_NAME);

            double[,] samples = null;

            if (report == null)
                return samples;

            XmlNodeList xnl_samples = report.GetElementsByTagName(XML_GRP_SAMPLES);

            if (xnl_samples == null || xnl_samples.Count <= 0)
                return samples;

            XmlNode xn_samples = xnl_samples[0];

            int k = 0;
            if (xn_samples.ChildNodes == null || xn_samples.ChildNodes.Count <= 0)
                return samples;

            samples = new double[xn_samples.ChildNodes.Count, 2];

            foreach (XmlNode xn in xn_samples.ChildNodes)
            {
                if (xn.ChildNodes == null || xn.ChildNodes.Count < 2)
                    continue;

                samples[k, ARRAY_X] = Convert.ToDouble(xn.ChildNodes[0].InnerText, ciUsa);
                samples[k, ARRAY_M] = Convert.ToDouble(xn.ChildNodes[1].InnerText, ciUsa);
                k++;
            }

            return samples;
        }

        /// <summary>
        /// Metodo di appoggio per la Main
        /// </summary>
        /// <param name="crp"></param>
        /// <param name="tollUp"></param>
        /// <param name="tollDown"></param>
        public void BuildReport(DPBatchSample crp, double tollUp, double tollDown)
        {
            // calcolo Maximun, Minimum
            crp.Maximun = 0;
            crp.Minimun = 65535;
            crp.Length = double.NaN;
            crp.LengthInToll = double.NaN;
            crp.LengthOutDownToll = double.NaN;
            crp.LengthOutUpToll = double.NaN;
            crp.Average = double.NaN;
            crp.AverageInToll = double.NaN;
            crp.AverageOutDownToll = double.NaN;
            crp.AverageOutUpToll = double.NaN;
            crp.UpToll = tollUp;
            crp.DownToll = tollDown;

            double sum = 0;

            // pezzi fuori toll in alto
            int piecesOutUpToll = 0;
            double sumOutUpToll = 0;
            // pezzi fuori toll in basso
            int piecesOutDownToll = 0;
            double sumOutDownToll = 0;
            // pezzi in toll
            int piecesInToll = 0;
            double sumInToll = 0;
            // numero pezzi non nulli
            double avgSpeed = 0;

            List<double> values = new List<double>();

            // i è l'indice del campione
            for (int i = 0; i < crp.Samples.GetLength(ARRAY_D_LENGTH); i++)
            {
                // max misura dinamica
                crp.Maximun = Math.Max(crp.Maximun, crp.Samples[i, ARRAY_M]);

                // min misura dinamica
                crp.Minimun = Math.Min(crp.Minimun, crp.Samples[i, ARRAY_M]);

                // somma misure dinamiche
                double meas = crp.Samples[i, ARRAY_M];
                sum += meas;

                // conta i pezzi non nulli
                if (crp.UM == UnitOfMeasure.MetersPerMinutes && meas > 0) avgSpeed++;

                if (double.IsNaN(crp.Nominal) == false || double.IsNaN(tollUp) == false || double.IsNaN(tollDown) == false)
                {
                    if (double.IsNaN(crp.LengthOutDownToll)) crp.LengthOutDownToll = 0;
                    if (double.IsNaN(crp.LengthOutUpToll)) crp.LengthOutUpToll = 0;

                    // calcola lunghezze fuori toll
                    crp.LengthOutDownToll += OutOfLimit(crp.Nominal - tollDown, i, false, crp.Samples);

                    // conta pezzi/spessori fuori toll
                    MeasOutOfLimit(crp.Nominal - tollDown, i, false, crp.Samples, ref piecesOutDownToll, ref sumOutDownToll);
                    
                    // calcola lunghezze fuori toll
                    crp.LengthOutUpToll += OutOfLimit(crp.Nominal + tollUp, i, true, crp.Samples);

                    // conta pezzi/spessori fuori toll
                    MeasOutOfLimit(crp.Nominal + tollUp, i, true, crp.Samples, ref piecesOutUpToll, ref sumOutUpToll);

                    // conta pezzi in toll
                    MeasInLimit(crp.Nominal - tollDown, crp.Nominal + tollUp, i, crp.Samples, ref piecesInToll, ref sumInToll);
                }

                values.Add(crp.Samples[i, ARRAY_M]);
            }

            // calcolo media
            if (crp.UM == UnitOfMeasure.MetersPerMinutes) crp.Average = sum / avgSpeed; else crp.Average = sum / crp.Samples.GetLength(ARRAY_D_LENGTH);
            crp.AverageOutDownToll = sumOutDownToll / piecesOutDownToll;
            crp.AverageOutUpToll = sumOutUpToll / piecesOutUpToll;
            crp.AverageInToll = sumInToll / piecesInToll;

            // calcolo lunghezza
            crp.Length = crp.Samples[crp.Samples.GetLength(ARRAY_D_LENGTH) - 1, ARRAY_X];
            crp.LengthInToll = crp.Length - crp.LengthOutDownToll - crp.LengthOutUpToll;
            // calcolo deviazione standard
            crp.StandardDeviation = ElMath.ElMath.DevStd(values);
        }

        #endregion

        #region "Funzioni di base"

        /// <summary>
        /// Aggiunge l'header di default per la gestione dei file xml
        /// </summary>
        /// <param name="xmlDoc"></param>
        protected static void AddHeader(XmlDocument xmlDoc)
        {
            XmlDeclaration xmlDeclaration = xmlDoc.CreateXmlDeclaration(XML_ROOT_FileVersionN, "utf-8", string.Empty);
            xmlDoc.AppendChild(xmlDeclaration);
        }

        /// <summary>
        /// Aggiunge al documento la sezione per i dati specifici
        /// </summary>
        /// <param name="xmlDoc"></param>
        protected XmlElement AddRoot(XmlDocument xmlDoc)
        {
            XmlElement xmlRoot = xmlDoc.CreateElement(XML_ROOT_NODE);
            xmlRoot.SetAttribute(XML_ROOT_Title, this.GetType().AssemblyQualifiedName);
            xmlRoot.SetAttribute(XML_ROOT_FileVersion, XML_ROOT_FileVersionN);
            xmlDoc.AppendChild(xmlRoot);

            return xmlRoot;
        }

        /// <summary>
        /// Aggiunge la feature al documento come data
        /// </summary>
        /// <param name="name"></param>
        /// <param name="val"></param>
        /// <param name="xmlDoc"></param>
        /// <param name="xmlParent"></param>
        protected void FeatureToXml(string name, DateTime val, XmlDocument xmlDoc, XmlNode xmlParent)
        {
            CultureInfo ciUsa = new CultureInfo(CULTURE_NAME);

            XmlElement xmlFeature = xmlDoc.CreateElement(name);
            xmlParent.AppendChild(xmlFeature);

            XmlText xmlFeatureVal = xmlDoc.CreateTextNode(val.ToString(ciUsa));
            xmlFeature.AppendChild(xmlFeatureVal);
        }

        /// <summary>
        /// Aggiunge la feature al documento come double.
        /// Gestisce il caso NaN con una stringa vuota, che
        /// verra' interpretata a ritroso come NaN.
        /// </summary>
        /// <param name="xmlDoc">Documento Xml di riferimento.</param>
        /// <param name="val">Campione da conservare.</param>
        /// <param name="name">Nome del sopporto xml per la variabile.</param>
        /// <param name="xmlParent">Nodo Padre del nodo da inserire.</param>
        protected void FeatureToXml(string name, double val, XmlDocument xmlDoc, XmlNode xmlParent)
        {
            CultureInfo ciUsa = new CultureInfo(CULTURE_NAME);

            XmlElement xmlFeature = xmlDoc.CreateElement(name);
            xmlParent.AppendChild(xmlFeature);

            string str = double.IsNaN(val)
                ? string.Empty
                : string.Format(ciUsa, "{0:F3}", val);
            XmlText xmlFeatureVal = xmlDoc.CreateTextNode(str);
            xmlFeature.AppendChild(xmlFeatureVal);
        }

        /// <summary>
        /// Aggiunge la feature al documento come intero
        /// </summary>
        /// <param name="name"></param>
        /// <param name="val"></param>
        /// <param name="xmlDoc"></param>
        /// <param name="xmlParent"></param>
        protected void FeatureToXml(string name, int val, XmlDocument xmlDoc, XmlNode xmlParent)
        {
            XmlElement xmlFeature = xmlDoc.CreateElement(name);
            xmlParent.AppendChild(xmlFeature);

            XmlText xmlFeatureVal = xmlDoc.CreateTextNode(Convert.ToString(val));
            xmlFeature.AppendChild(xmlFeatureVal);
        }

        /// <summary>
        /// Aggiunge la feature al documento come stringa
        /// </summary>
        /// <param name="name"></param>
        /// <param name="val"></param>
        /// <param name="xmlDoc"></param>
        /// <param name="xmlParent"></param>
        protected void FeatureToXml(string name, string val, XmlDocument xmlDoc, XmlNode xmlParent)
        {
            XmlElement xmlFeature = xmlDoc.CreateElement(name);
            xmlParent.AppendChild(xmlFeature);

            XmlText xmlFeatureVal = xmlDoc.CreateTextNode(val);
            xmlFeature.AppendChild(xmlFeatureVal);
        }

        /// <summary>
        /// Aggiunge la feature al documento come unita' di misura
        /// </summary>
        /// <param name="name"></param>
        /// <param name="val"></param>
        /// <param name="xmlDoc"></param>
        /// <param name="xmlParent"></param>
        protected void FeatureToXml(string name, UnitOfMeasure val, XmlDocument xmlDoc, XmlNode xmlParent)
        {
            XmlElement xmlFeature = xmlDoc.CreateElement(name);
            xmlParent.AppendChild(xmlFeature);

            XmlText xmlFeatureVal = xmlDoc.CreateTextNode(UnitOfMeasureEnum.UnitOfMeasureEnumToDb(val));
            xmlFeature.AppendChild(xmlFeatureVal);
        }

        /// <summary>
        /// Aggiunge al documento la lista dei campioni; con il metodo sottostante
        /// viene richiamato il metodo comune per ogni campione
        /// </summary>
        /// <param name="sample"></param>
        /// <param name="xmlDoc"></param>
        /// <param name="xmlRoot"></param>
        /// <param name="measPos"></param>
        protected void AddSamples(double [,] sample, XmlDocument xmlDoc, XmlElement xmlRoot, int measPos)
        {
            FeatureToXml(XML_SAMPLE_LENGTH, sample.GetLength(ARRAY_D_LENGTH), xmlDoc, xmlRoot);

            XmlElement xmlSamples = xmlDoc.CreateElement(XML_GRP_SAMPLES);
            xmlRoot.AppendChild(xmlSamples);

            for (int i = 0; i < sample.GetLength(ARRAY_D_LENGTH); i++)
                SampleToXml(i, sample, xmlDoc, xmlSamples, measPos);
        }

        /// <summary>
        /// Aggiunge al documento il campione preso come parametro
        /// </summary>
        /// <param name="i"></param>
        /// <param name="samples"></param>
        /// <param name="xmlDoc"></param>
        /// <param name="xmlParent"></param>
        /// <param name="measPos"></param>
        protected void SampleToXml(int i, double[,] samples, XmlDocument xmlDoc, XmlElement xmlParent, int measPos)
        {
            CultureInfo ciUsa = new CultureInfo(CULTURE_NAME);

            XmlElement xmlSample = xmlDoc.CreateElement(XML_GRP_SAMPLE);
            xmlSample.SetAttribute(XML_ATR_SAMPLE_NUMBER, i.ToString());
            xmlParent.AppendChild(xmlSample);

            XmlElement xmlXPos = xmlDoc.CreateElement(XML_XPOSITION);
            xmlSample.AppendChild(xmlXPos);

            string sXPos = samples[i, ARRAY_X].ToString(ciUsa);
            XmlText xmlXPosVal = xmlDoc.CreateTextNode(sXPos);
            xmlXPos.AppendChild(xmlXPosVal);
            
            xmlXPos = xmlDoc.CreateElement(XML_MEASURE);
            xmlSample.AppendChild(xmlXPos);

            string sM = samples[i, measPos].ToString(ciUsa);
            xmlXPosVal = xmlDoc.CreateTextNode(sM);
            xmlXPos.AppendChild(xmlXPosVal);
        }

        #endregion

        #region "Funzioni di appoggio"

        /// <summary>
        /// Calcola la lunghezza fuori dalla tolleranza per lo spazio interposto fra un campione
        /// ed il precedente; il calcolo comporta un'interpolazione lineare (m) ed un'integrale.
        /// </summary>
        /// <param name="limit"></param>
        /// <param name="sampleIdx"></param>
        /// <param name="up"></param>
        /// <param name="samples"></param>
        /// <returns></returns>
        private double OutOfLimit(double limit, int sampleIdx, bool up, double[,] samples)
        {
            double lm = sampleIdx == 0 ? 0 : samples[sampleIdx - 1, ARRAY_X];
            double m = sampleIdx == 0 ? samples[sampleIdx, ARRAY_M] : samples[sampleIdx - 1, ARRAY_M];
            
            double d = 0.0;
            double c = samples[sampleIdx, ARRAY_X];
            double s = samples[sampleIdx, ARRAY_M];

            // up = true  => controllo fuori toll superiori
            // up = false => controllo fuori toll inferiori
            if (up)
            {
                // m > limit && s > limit => d = c - lm
                if (m > limit && s > limit) d = c - lm;
                // m <= limit && s <= limit => d = 0
                if (m <= limit && s <= limit) d = 0;
                // m > limit && s <= limit => d = -(c-lm)/(s-m)*(m-limit)
                if (m > limit && s <= limit) d = -(c - lm) / (s - m) * (m - limit);
                // m <= limit && s > limit => d = (c-lm)/(s-m)*(s-limit)
                if (m <= limit && s > limit) d = (c - lm) / (s - m) * (s - limit);
            }
            else
            {
                // m < limit && s < limit => d = c - lm
                if (m < limit && s < limit) d = c - lm;
                // m >= limit && s >= limit => d = 0
                if (m >= limit && s >= limit) d = 0;
                // m < limit && s >= limit => d = -(c-lm)/(s-m)*(m-limit)
                if (m < limit && s >= limit) d = -(c - lm) / (s - m) * (m - limit);
                // m >= limit && s < limit => d = (c-lm)/(s-m)*(s-limit)
                if (m >= limit && s < limit) d = (c - lm) / (s - m) * (s - limit);
            }

            return d;
        }

        /// <summary>
        /// Conta il numero di fuori tolleranza positive e la somma degli spessori fuori tollerenza positive
        /// Se positivo:
        /// . verifica se fuori tol
        /// . conta i pezzi fuori tol
        /// . somma gli spessori fuori tol
        /// </summary>
        /// <param name="limit"></param>
        /// <param name="sampleIdx"></param>
        /// <param name="up"></param>
        /// <param name="samples"></param>
        /// <param name="outCount"></param>
        /// <param name="outSum"></param>
        private void MeasOutOfLimit(double limit, int sampleIdx, bool up, double[,] samples, ref int outCount, ref double outSum)
        {
            double s = samples[sampleIdx, ARRAY_M];

            if (up)
            {
                if (s > limit)
                {
                    outSum += s;
                    outCount++;
                }
            }
            else
            {
                if (s < limit)
                {
                    outSum += s;
                    outCount++;
                }
            }
        }

        /// <summary>
        /// Conta il numero pezzi in toll e la somma degli spessori in toll
        /// . verifica se in toll
        /// . conta i pezzi in toll
        /// . somma gli spessori in toll
        /// </summary>
        /// <param name="limitDown"></param>
        /// <param name="limitUp"></param>
        /// <param name="sampleIdx"></param>
        /// <param name="samples"></param>
        /// <param name="intollCount"></param>
        /// <param name="intollSum"></param>
        private void MeasInLimit(double limitDown, double limitUp, int sampleIdx, double[,] samples, ref int intollCount, ref double intollSum)
        {
            double s = samples[sampleIdx, ARRAY_M];

            if (limitDown <= s && s <= limitUp)
            {
                intollSum += s;
                intollCount++;
            }
        }

        #endregion

    }
}
