using System;
using System.Xml;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using AEnums = Evmelia.ObroBex.Entities.DWH.ApplicationEnums;
using Recipe = Evmelia.ObroBex.Entities.Recipe.ApplicationEnums;

namespace Evmelia.ObroBex.Entities.DWH.DP {
    /// <summary>
    /// Writes a DPBatchSample as an XML report and reads its sample points back. Sample rows are
    /// pairs: column ARRAY_X holds the position and column ARRAY_M the measured value.
    /// </summary>
    public class StandardSampleConverter : ISampleConverter {
        /// <summary>
        /// Culture name used to parse and display
        /// </summary>
        protected const string CULTURE_NAME = "en-US";

        /// <summary>
        /// Index of X array
        /// </summary>
        protected const int ARRAY_X = 0;
        /// <summary>
        /// Index of Y array
        /// </summary>
        protected const int ARRAY_M = 1;
        private const int ARRAY_D = 2;


        /// <summary>
        /// Length of [x, y, d] array
        /// </summary>
        protected const int ARRAY_D_LENGTH = 0;

        private const string XML_ROOT_NODE = "XmlSamples";
        private const string XML_ROOT_Title = "ReportSchema";
        private const string XML_ROOT_FileVersion = "FileVersion";
        private const string XML_ROOT_FileVersionN = "1.0";
        private const string XML_GRP_SAMPLES = "SampleCollection";
        /// <summary>
        /// Xml container for a single point (x, y)
        /// </summary>
        protected const string XML_GRP_SAMPLE = "Sample";
        /// <summary>
        /// Xml attribute annotating sample number
        /// </summary>
        protected const string XML_ATR_SAMPLE_NUMBER = "i";
        private const string XML_XPOSITION = "XPosition";
        private const string XML_MEASURE = "Measure";
        private const string XML_SAMPLE_LENGTH = "SampleLength";
        #region ISampleConverter Members

        /// <summary>
        /// Convert a sample to Xml format
        /// </summary>
        /// <param name="sample">The sample to convert</param>
        /// <returns>Xml structured sample</returns>
        public XmlDocument ToXml(DPBatchSample sample) {
            // A null sample or one without rows produces no document, so callers must handle a
            // null result.
            if (sample == null || sample.Samples.Length <= 0) 
                return null;
            XmlDocument xmlDoc = new XmlDocument();
            // Order matters here, because the XML declaration has to be the first node, before the
            // root element.
            AddHeader(xmlDoc);
            XmlElement xmlRoot = AddRoot(xmlDoc);
            FeatureToXml("Entity", sample.Entity, xmlDoc, xmlRoot);
            FeatureToXml("EntityType", Evmelia.ObroBex.Entities.Recipe.ApplicationEnums.RecipeEntityTypeEnum.RecipeEntityTypeEnumToDb(sample.EntityType.Value), xmlDoc, xmlRoot);
            FeatureToXml("Batch", sample.BatchCode, xmlDoc, xmlRoot);
            FeatureToXml("InsDate", sample.InsDate, xmlDoc, xmlRoot);
            FeatureToXml("Workcenter", sample.Workcenter, xmlDoc, xmlRoot);
            FeatureToXml("Machine", sample.Machine, xmlDoc, xmlRoot);
            FeatureToXml("MeasureType", sample.Type.ToString(), xmlDoc, xmlRoot);
            FeatureToXml("IsDateTime", sample.IsDateTime.ToString(), xmlDoc, xmlRoot);
            FeatureToXml("IsPosition", sample.IsPosition.ToString(), xmlDoc, xmlRoot);
            FeatureToXml("MeasureName", sample.Name, xmlDoc, xmlRoot);
            FeatureToXml("Alloy", sample.Alloy, xmlDoc, xmlRoot);
            FeatureToXml("Average", sample.Average, xmlDoc, xmlRoot);
            FeatureToXml("AverageInToll", sample.AverageInToll, xmlDoc, xmlRoot);
            FeatureToXml("AverageOutDownToll", sample.AverageOutDownToll, xmlDoc, xmlRoot);
            FeatureToXml("AverageOutUpToll", sample.AverageOutUpToll, xmlDoc, xmlRoot);
            FeatureToXml("DownToll", sample.DownToll, xmlDoc, xmlRoot);
            FeatureToXml("Length", sample.Length, xmlDoc, xmlRoot);
            FeatureToXml("LengthInToll", sample.LengthInToll, xmlDoc, xmlRoot);
            FeatureToXml("LengthOutDownToll", sample.LengthOutDownToll, xmlDoc, xmlRoot);
            FeatureToXml("LengthOutUpToll", sample.LengthOutUpToll, xmlDoc, xmlRoot);
            FeatureToXml("LengthUM", sample.LengthUM, xmlDoc, xmlRoot);
            FeatureToXml("LinkedBatch1", sample.LinkedBatch1, xmlDoc, xmlRoot);
            FeatureToXml("LinkedBatch2", sample.LinkedBatch2, xmlDoc, xmlRoot);
            FeatureToXml("LinkedBatch3", sample.LinkedBatch3, xmlDoc, xmlRoot);
            FeatureToXml("Material", sample.Material, xmlDoc, xmlRoot);
            FeatureToXml("Maximun", sample.Maximun, xmlDoc, xmlRoot);
            FeatureToXml("Minimun", sample.Minimun, xmlDoc, xmlRoot);
            FeatureToXml("Nominal", sample.Nominal, xmlDoc, xmlRoot);
            FeatureToXml("Pass", (int)sample.Pass, xmlDoc, xmlRoot);
            FeatureToXml("PassTot", (int)sample.PassTot, xmlDoc, xmlRoot);
            FeatureToXml("Quality", sample.Quality, xmlDoc, xmlRoot);
            FeatureToXml("StandardDeviation", sample.StandardDeviation, xmlDoc, xmlRoot);
            FeatureToXml("Thickness", sample.Thickness, xmlDoc, xmlRoot);
            FeatureToXml("UM", sample.UM, xmlDoc, xmlRoot);
            FeatureToXml("UpToll", sample.UpToll, xmlDoc, xmlRoot);
            FeatureToXml("Width", (int)sample.Width, xmlDoc, xmlRoot);
            // Only the measure column ARRAY_M is written next to the position. Other columns of
            // the array are not stored.
            AddSamples(sample.Samples, xmlDoc, xmlRoot, ARRAY_M);

            return xmlDoc;
        }

        /// <summary>
        /// Convert any type to Xml if possible
        /// </summary>
        /// <param name="sample">The sample to convert</param>
        /// <returns>Xml structured sample, or null if the type is not supported</returns>
        public virtual XmlDocument ToXml(object sample) {
            if (sample is DPBatchSample)
                return ToXml((DPBatchSample)sample);

            return null;
        }

        /// <summary>
        /// Convert a Xml structured report to an array of samples
        /// </summary>
        /// <param name="report">Xml structured report</param>
        /// <returns>Array of [x, measure] samples, or null if the report holds none</returns>
        public double[, ] ToArray(XmlDocument report) {
            double[, ] ret = null;

            if (report != null) {
                // Only the first SampleCollection element is read, and any others are ignored.
                XmlNodeList samples = report.GetElementsByTagName(XML_GRP_SAMPLES);
                if (samples != null && samples.Count > 0) {
                    XmlNode grpSample = samples[0];
                    int j = 0;
                    if (grpSample.ChildNodes != null && grpSample.ChildNodes.Count > 0) {
                        // Each child node gives one row with two columns, position and measure.
                        // Children that fail the check in XmlToSample stay at 0, 0.
                        ret = new double[grpSample.ChildNodes.Count, 2];

                        foreach (XmlNode xsam in grpSample.ChildNodes) {
                            // j follows document order, so row indexes match the order of the
                            // Sample elements, not their "i" attribute.
                            XmlToSample(ret, j, xsam);
                            j++;
                        }
                    }
                }
            }

            return ret;
        }

        protected virtual void XmlToSample(double[, ] ret, int j, XmlNode xsam) {
            // A fixed en-US culture makes '.' the decimal separator whatever the machine settings,
            // matching the way the values are written.
            CultureInfo culture = new CultureInfo(CULTURE_NAME);

            // Values are taken by child position: the first child is the X position and the second
            // the measure, whatever their element names. Text that is not a number throws
            // FormatException.
            if (xsam.ChildNodes != null && xsam.ChildNodes.Count >= 2) {
                ret[j, ARRAY_X] = Convert.ToDouble(xsam.ChildNodes[0].InnerText, culture);
                ret[j, ARRAY_M] = Convert.ToDouble(xsam.ChildNodes[1].InnerText, culture);
            }
        }

        /// <summary>
        /// Computes the report statistics of the sample (maximum, minimum, average, lengths out of tolerance, standard deviation)
        /// </summary>
        /// <param name="crp">The sample to fill</param>
        /// <param name="tollUp">Upper tolerance</param>
        /// <param name="tollDown">Lower tolerance</param>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "long", Justification = "Samples array contains integers!")]
        public void BuildReport(DPBatchSample crp, double tollUp, double tollDown) {
            // Samples must hold at least one row, because Length is read from the last row and an
            // empty array throws. Rows are expected in increasing X.
            crp.Maximun = 0;
            crp.Minimun = 65535;
            // NaN marks "not computed". The tolerance results keep it when Nominal and both
            // tolerances are NaN, because the block below is then skipped.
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

            // ol/dl count and sum the measures below the lower limit, ou/du those above the upper
            // limit, and oui/dui those within both.
            double sum = 0;
            int ol = 0;
            double dl = 0;
            int ou = 0;
            double du = 0;
            int oui = 0;
            double dui = 0;

            System.Collections.Generic.List<double> _deviationsList = new System.Collections.Generic.List<double>();

            for (int i = 0; i < crp.Samples.GetLength(0); i++) {
                crp.Maximun = Math.Max(crp.Maximun, crp.Samples[i, ARRAY_M]);
                crp.Minimun = Math.Min(crp.Minimun, crp.Samples[i, ARRAY_M]);
                sum += crp.Samples[i, ARRAY_M];

                // The lower limit is Nominal − tollDown and the upper is Nominal + tollUp. For
                // example, nominal 10 with tollUp 0.5 and tollDown 0.3 gives 9.7 to 10.5.
                if (!(double.IsNaN(crp.Nominal) && double.IsNaN(tollUp) && double.IsNaN(tollDown))) {
                    // The totals change from NaN to 0 at the first evaluated row, since NaN plus
                    // anything stays NaN.
                    if (double.IsNaN(crp.LengthOutDownToll))
                        crp.LengthOutDownToll = 0;
                    crp.LengthOutDownToll += OutOfLimit(crp.Nominal - tollDown, i, false, crp.Samples);
                    MeasOutOfLimit(crp.Nominal - tollDown, i, false, crp.Samples, ref ol, ref dl);

                    if (double.IsNaN(crp.LengthOutUpToll))
                        crp.LengthOutUpToll = 0;
                    crp.LengthOutUpToll += OutOfLimit(crp.Nominal + tollUp, i, true, crp.Samples);
                    MeasOutOfLimit(crp.Nominal + tollUp, i, true, crp.Samples, ref ou, ref du);
                    MeasInLimit(crp.Nominal - tollDown, crp.Nominal + tollUp, i, crp.Samples, ref oui, ref dui);
                }

                _deviationsList.Add(crp.Samples[i, ARRAY_M]);

            }//for

            crp.Average = sum / crp.Samples.GetLength(0);
            // When a group has no samples, the double division 0 / 0 gives NaN, so that average
            // stays "not computed" instead of throwing.
            crp.AverageOutDownToll = dl / ol;
            crp.AverageOutUpToll = du / ou;
            crp.AverageInToll = dui / oui;
            // Length is the X of the last row, which assumes X starts at 0 and grows along the
            // rows.
            crp.Length = crp.Samples[crp.Samples.GetLength(0) - 1, ARRAY_X];
            // The in-tolerance length is what remains of Length after the stretches below and
            // above. It is NaN when the tolerance block was skipped.
            crp.LengthInToll = crp.Length - crp.LengthOutDownToll - crp.LengthOutUpToll;
            crp.StandardDeviation = ElMath.ElMath.DevStd(_deviationsList);
        }
        #endregion

        #region Xml Utilities
        /// <summary>
        /// Add Xml header with version and encoding
        /// </summary>
        /// <param name="xmlDoc">XmlDocument to which add header</param>
        protected static void AddHeader(XmlDocument xmlDoc) {
            // The declaration uses the same "1.0" constant that is written as the FileVersion
            // attribute.
            XmlDeclaration decl = xmlDoc.CreateXmlDeclaration(XML_ROOT_FileVersionN, "utf-8", String.Empty);
            xmlDoc.AppendChild(decl);
        }

        /// <summary>
        /// Add root element and set it up
        /// </summary>
        /// <param name="xmlDoc">XmlDocument to which add the root element</param>
        /// <returns>The root element</returns>
        protected XmlElement AddRoot(XmlDocument xmlDoc) {
            XmlElement xmlRoot = xmlDoc.CreateElement(XML_ROOT_NODE);
            // Stores the assembly-qualified name of the concrete converter type, so a document
            // written by a subclass names that subclass.
            xmlRoot.SetAttribute(XML_ROOT_Title, this.GetType().AssemblyQualifiedName);
            xmlRoot.SetAttribute(XML_ROOT_FileVersion, XML_ROOT_FileVersionN);
            xmlDoc.AppendChild(xmlRoot);
            return xmlRoot;
        }

        /// <summary>
        /// Convert a feature to DateTime standard format and add it to the specified XmlParent
        /// </summary>
        /// <param name="name">Name of the field</param>
        /// <param name="val">Value of the field</param>
        /// <param name="xmlDoc">XmlDocument containing the feature</param>
        /// <param name="xmlParent">Parent at which attach feature</param>
        protected void FeatureToXml(string name, DateTime val, XmlDocument xmlDoc, XmlNode xmlParent) {
            CultureInfo culture = new CultureInfo(CULTURE_NAME);
            XmlElement xmlFeature = xmlDoc.CreateElement(name);
            xmlParent.AppendChild(xmlFeature);
            // The en-US general format puts the month before the day, so readers must parse with
            // the same culture.
            XmlText textFeature = xmlDoc.CreateTextNode(val.ToString(culture));
            xmlFeature.AppendChild(textFeature);
        }

        /// <summary>
        /// Convert a feature to double and add it to the specified XmlParent.
        /// If value is <code>NaN</code> value is considered empty (an empty string is inserted in such case).
        /// </summary>
        /// <param name="name">Name of the field</param>
        /// <param name="val">Value of the field</param>
        /// <param name="xmlDoc">XmlDocument containing the feature</param>
        /// <param name="xmlParent">Parent at which attach feature</param>
        protected void FeatureToXml(string name, double val, XmlDocument xmlDoc, XmlNode xmlParent) {
            CultureInfo culture = new CultureInfo(CULTURE_NAME);
            XmlElement xmlFeature = xmlDoc.CreateElement(name);
            xmlParent.AppendChild(xmlFeature);
            // Values are written with three decimals and a '.' separator, so 1.23456 becomes
            // "1.235".
            string v = double.IsNaN(val) ? string.Empty : String.Format(culture, "{0:F3}", val);
            XmlText textFeature = xmlDoc.CreateTextNode(v);
            xmlFeature.AppendChild(textFeature);
        }

        /// <summary>
        /// Convert a feature to integer and add it to the specified XmlParent
        /// </summary>
        /// <param name="name">Name of the field</param>
        /// <param name="val">Value of the field</param>
        /// <param name="xmlDoc">XmlDocument containing the feature</param>
        /// <param name="xmlParent">Parent at which attach feature</param>
        protected void FeatureToXml(string name, int val, XmlDocument xmlDoc, XmlNode xmlParent) {
            XmlElement xmlFeature = xmlDoc.CreateElement(name);
            xmlParent.AppendChild(xmlFeature);
            XmlText textFeature = xmlDoc.CreateTextNode(Convert.ToString(val));
            xmlFeature.AppendChild(textFeature);
        }

        /// <summary>
        /// Convert a feature to string and add it to the specified XmlParent
        /// </summary>
        /// <param name="name">Name of the field</param>
        /// <param name="val">Value of the field</param>
        /// <param name="xmlDoc">XmlDocument containing the feature</param>
        /// <param name="xmlParent">Parent at which attach feature</param>
        protected void FeatureToXml(string name, string val, XmlDocument xmlDoc, XmlNode xmlParent) {
            XmlElement xmlFeature = xmlDoc.CreateElement(name);
            xmlParent.AppendChild(xmlFeature);
            XmlText textFeature = xmlDoc.CreateTextNode(val);
            xmlFeature.AppendChild(textFeature);
        }

        /// <summary>
        /// Convert a feature to string using <see cref="Evmelia.ObroBex.Entities.ApplicationEnums.UnitOfMeasureEnum"/> and adds it to the specified XmlParent.
        /// </summary>
        /// <param name="name">Name of the field</param>
        /// <param name="val">Value of the field</param>
        /// <param name="xmlDoc">XmlDocument containing the feature</param>
        /// <param name="xmlParent">Parent at which attach feature</param>
        protected void FeatureToXml(string name, Evmelia.ObroBex.Entities.ApplicationEnums.UnitOfMeasure val, XmlDocument xmlDoc, XmlNode xmlParent) {
            XmlElement xmlFeature = xmlDoc.CreateElement(name);
            xmlParent.AppendChild(xmlFeature);
            XmlText textFeature = xmlDoc.CreateTextNode(Evmelia.ObroBex.Entities.ApplicationEnums.UnitOfMeasureEnum.UnitOfMeasureEnumToDb(val));
            xmlFeature.AppendChild(textFeature);
        }

        /// <summary>
        /// Adds samples to the Xml document (all features are stored into individual nodes).
        /// </summary>
        /// <param name="sample">Array to store to Xml container</param>
        /// <param name="xmlDoc">Xml document to which samples will be added</param>
        /// <param name="xmlRoot">Xml container of collected samples</param>
        /// <param name="measPos">Index of measured variable</param>
        protected void AddSamples(double[, ] sample, XmlDocument xmlDoc, XmlElement xmlRoot, int measPos) {
            // SampleLength holds the number of rows written in the collection below.
            FeatureToXml(XML_SAMPLE_LENGTH, sample.GetLength(0), xmlDoc, xmlRoot);
            XmlElement xmlSampleCollection = xmlDoc.CreateElement(XML_GRP_SAMPLES);
            xmlRoot.AppendChild(xmlSampleCollection);
            for (int i = 0; i < sample.GetLength(0); i++) {
                SampleToXml(i, sample, xmlDoc, xmlSampleCollection, measPos);
            }
        }

        /// <summary>
        /// Function for individual sample Xml conversion
        /// </summary>
        /// <param name="i">Sample identifier</param>
        /// <param name="samples">Array of samples</param>
        /// <param name="xmlDoc">Document which contains the specified parent</param>
        /// <param name="xmlParent">Parent container of the sample</param>
        /// <param name="measPos">Index of measured variable</param>
        protected virtual void SampleToXml(int i, double[, ] samples, XmlDocument xmlDoc, XmlElement xmlParent, int measPos) {
            CultureInfo culture = new CultureInfo(CULTURE_NAME);
            XmlElement xmlSample = xmlDoc.CreateElement(XML_GRP_SAMPLE);
            // "i" is the zero-based row index.
            xmlSample.SetAttribute(XML_ATR_SAMPLE_NUMBER, i.ToString());
            xmlParent.AppendChild(xmlSample);

            XmlElement xmlPos = xmlDoc.CreateElement(XML_XPOSITION);
            xmlSample.AppendChild(xmlPos);
            // Positions and measures use the default double text form, so they are not rounded to
            // three decimals like the summary fields.
            var val = samples[i, ARRAY_X].ToString(culture);
            XmlText textPos = xmlDoc.CreateTextNode(val);
            xmlPos.AppendChild(textPos);

            xmlPos = xmlDoc.CreateElement(XML_MEASURE);
            xmlSample.AppendChild(xmlPos);
            var measureText = samples[i, measPos].ToString(culture);
            textPos = xmlDoc.CreateTextNode(measureText);
            xmlPos.AppendChild(textPos);
        }
        #endregion

        #region Report computing functions
        /// <summary>
        /// Calculate the length out of limit between the previous sample and the specified one
        /// </summary>
        /// <param name="limit">Limit (up or down)</param>
        /// <param name="sampleIdx">Sample to check</param>
        /// <param name="up">True if the value is checked against the up limit, false if against the down limit</param>
        /// <param name="samples">Matrix containing samples</param>
        /// <returns>Length out of limit</returns>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Complicated but clear and understandable.")]
        private double OutOfLimit(double limit, int sampleIdx, bool up, double[, ] samples) {
            // For the first row the previous point is taken as (0, own value). If the first sample
            // is beyond the limit, the whole stretch from 0 to its X counts.
            double valx_0 = (sampleIdx == 0) ? 0 : samples[sampleIdx - 1, ARRAY_X];
            double valy_0 = (sampleIdx == 0) ? samples[sampleIdx, ARRAY_M] : samples[sampleIdx - 1, ARRAY_M];
            double valx_1 = samples[sampleIdx, ARRAY_X];
            double valy_1 = samples[sampleIdx, ARRAY_M];
            // Returns the part of the segment from the previous point to this one that lies beyond
            // the limit. Where the line crosses the limit, the crossing point is found by linear
            // interpolation.
            double percLengthOutOfLimit = 0;

            if (up) {
                if (valy_0 > limit && valy_1 > limit)
                    percLengthOutOfLimit = valx_1 - valx_0;
                if (valy_0 <= limit && valy_1 <= limit)
                    percLengthOutOfLimit = 0;
                // Here one value is on each side of the limit, so valy_1 − valy_0 is never zero.
                // For example, with limit 10, previous (0, 12) and current (4, 8): −(4 / −4) × (12
                // − 10) = 2.
                if (valy_0 > limit && valy_1 <= limit)
                    percLengthOutOfLimit = -(valx_1 - valx_0) / (valy_1 - valy_0) * (valy_0 - limit);
                if (valy_0 <= limit && valy_1 > limit)
                    percLengthOutOfLimit = (valx_1 - valx_0) / (valy_1 - valy_0) * (valy_1 - limit);
            }
            else {
                // The down limit mirrors the up limit: a value is out when it is strictly below. A
                // value equal to the limit counts as inside in both cases.
                if (valy_0 < limit && valy_1 < limit)
                    percLengthOutOfLimit = valx_1 - valx_0;
                if (valy_0 >= limit && valy_1 >= limit)
                    percLengthOutOfLimit = 0;
                if (valy_0 < limit && valy_1 >= limit)
                    percLengthOutOfLimit = -(valx_1 - valx_0) / (valy_1 - valy_0) * (valy_0 - limit);
                if (valy_0 >= limit && valy_1 < limit)
                    percLengthOutOfLimit = (valx_1 - valx_0) / (valy_1 - valy_0) * (valy_1 - limit);
            }
            return percLengthOutOfLimit;
        }

        /// <summary>
        /// Adds the current row's measure only when it is strictly beyond the limit, so a value
        /// equal to the limit is not counted.
        /// </summary>
        private void MeasOutOfLimit(double limit, int sampleIdx, bool up, double[, ] samples, ref int outCount, ref double outSum) {
            double valy_0 = samples[sampleIdx, ARRAY_M];
            if (up) {
                if (valy_0 > limit) {
                    outSum += valy_0;
                    outCount++;
                }
            }
            else {
                if (valy_0 < limit) {
                    outSum += valy_0;
                    outCount++;
                }
            }
        }

        /// <summary>
        /// Both limits are inclusive, so a value equal to a limit counts as in tolerance.
        /// </summary>
        private void MeasInLimit(double limitDown, double limitUp, int sampleIdx, double[, ] samples, ref int intollCount, ref double intollSum) {
            double valy_0 = samples[sampleIdx, ARRAY_M];
            if (limitDown <= valy_0 && valy_0 <= limitUp) {
                intollSum += valy_0;
                intollCount++;
            }
        }
        #endregion
    }
}
