/*
 * Checks the carbon-equivalent and silicon-equivalent values that a heat computes from the
 * chemical-element features of its laboratory samples. LoadedLabSample fills a sample's feature
 * collection directly from alternating code and value arguments.
 */
using Evmelia.ObroBex.Entities.ApplicationEnums;
using Evmelia.ObroBex.Entities.Features;
using Evmelia.ObroBex.Entities.QualityCheck.Laboratory;
using Xunit;

namespace EvmeLia.Tests.Quality
{
    public class HeatTests
    {
        // The laboratory loader fills a sample's features.
        private class LoadedLabSample : LabSample
        {
            public LoadedLabSample(params object[] codeValue)
            {
                // Arguments must come in code, value pairs. Each code becomes a numeric feature
                // definition with precision 16.
                _features = new AbstractFeatures<FeatureCode>();
                for (int i = 0; i < codeValue.Length; i += 2)
                    _features.Add(new Feature<FeatureCode>(new FeatureDefinition<FeatureCode> { FeatureKey = (FeatureCode)codeValue[i], Type = FeatureType.Numeric, Precision = 16 }, codeValue[i + 1]));
            }
        }

        [Fact]
        public void CarbonAndSiliconEquivalentsOfAHeat()
        {
            // Carbon 0.2 in this first sample outranks the 0.9 in the next one, because the first
            // value above zero is used.
            HeatEntity heat = new HeatEntity { Heat = "H1" };
            heat.LabSamples.Add(new LoadedLabSample(FeatureCode.ChemicalElementCarbon, 0.2m, FeatureCode.ChemicalElementManganese, 0m,
                FeatureCode.ChemicalElementSilicon, 0.3m, FeatureCode.ChemicalElementPhosphorus, 0.02m));
            // the first sample with a value above zero gives each element: manganese comes from the second sample
            heat.LabSamples.Add(new LoadedLabSample(FeatureCode.ChemicalElementManganese, 1.2m, FeatureCode.ChemicalElementCarbon, 0.9m,
                FeatureCode.ChemicalElementChromium, 0.1m, FeatureCode.ChemicalElementMolybdenum, 0.2m, FeatureCode.ChemicalElementVanadium, 0.2m,
                FeatureCode.ChemicalElementNickel, 0.3m, FeatureCode.ChemicalElementCopper, 0.45m));

            Assert.Equal(0.55, heat.CE);        // 0.2 + 1.2/6 + (0.1+0.2+0.2)/5 + (0.3+0.45)/15
            Assert.Equal(0.35, heat.SiE);       // 0.3 + 2.5 * 0.02
            // A heat with no samples gives a CE of 0.
            Assert.Equal(0, new HeatEntity().CE);
        }
    }
}
