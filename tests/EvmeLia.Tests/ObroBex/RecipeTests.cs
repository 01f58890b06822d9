/*
 * Tests recipe compliance against feature definitions and checks that a RecipeMaster copy is
 * independent of the mapping it came from. A helper builds a mapping named R1 with one numeric
 * thickness feature limited to the range 1 to 3. Each test wraps that mapping in a concrete or a
 * master recipe.
 */
using Evmelia.ObroBex.Entities.ApplicationEnums;
using Evmelia.ObroBex.Entities.Features;
using Evmelia.ObroBex.Entities.Recipe;
using Xunit;

namespace EvmeLia.Tests.ObroBex
{
    public class RecipeTests
    {
        /// <summary>
        /// Both bounds are inclusive, so 1 and 3 themselves count as compliant values.
        /// </summary>
        private static RecipeMapping<FeatureCode> Mapping(object thickness)
        {
            FeatureDefinition<FeatureCode> def = new FeatureDefinition<FeatureCode> { FeatureKey = FeatureCode.Thickness, Type = FeatureType.Numeric, Min = 1, Max = 3, IncludeMin = true, IncludeMax = true };
            AbstractFeatures<FeatureCode> features = new AbstractFeatures<FeatureCode> { new Feature<FeatureCode>(def, thickness) };   // no group, as GetClearFeatures gives
            RecipeMapping<FeatureCode> mapping = new RecipeMapping<FeatureCode> { Name = "R1" };
            mapping.CreateFeatures(features);
            return mapping;
        }

        [Fact]
        public void ConcreteRecipeIsCompliantWhenEveryFeatureFitsItsDefinition()
        {
            RecipeConcrete<FeatureCode> recipe = new RecipeConcrete<FeatureCode>(Mapping(2.5m));
            Assert.True(recipe.IsCompliant);
            Assert.Equal("R1", recipe.Name);
            Assert.Equal(2.5m, recipe.Features.GetItemToDecimal(FeatureCode.Thickness));

            // 3.5 lies above Max 3, so the concrete recipe is not compliant.
            Assert.False(new RecipeConcrete<FeatureCode>(Mapping(3.5m)).IsCompliant);
        }

        [Fact]
        public void RecipeMasterCopyKeepsItsOwnFeatures()
        {
            RecipeMapping<FeatureCode> mapping = Mapping(2m);
            RecipeMaster<FeatureCode> copy = new RecipeMaster<FeatureCode>(mapping);
            // Changing the mapping after the copy is made leaves the copy's thickness at 2.
            mapping.Features.SetItem(FeatureCode.Thickness, 1.5m);
            Assert.Equal(2m, copy.Features.GetItemToDecimal(FeatureCode.Thickness));
        }
    }
}
