/*
 * Checks that a concrete recipe built from a mapping judges its features against their numeric
 * ranges. It also checks that putting new values into the concrete features makes the recipe judge
 * them again.
 */
using Evmelia.ObroBex.Entities.ApplicationEnums;
using Evmelia.ObroBex.Entities.Features;
using Evmelia.ObroBex.Entities.Recipe;
using Xunit;

namespace EvmeLia.Tests.Core2
{
    public class RecipeFeatureTests
    {
        /// <summary>
        /// Builds two numeric features with inclusive ranges, thickness 1 to 3 and width 100 to
        /// 200, so (2, 150) lies inside both and (2, 250) breaks the width.
        /// </summary>
        private static AbstractFeatures<FeatureCode> Features(decimal thickness, decimal width)
        {
            FeatureDefinition<FeatureCode> thick = new FeatureDefinition<FeatureCode> { FeatureKey = FeatureCode.Thickness, Type = FeatureType.Numeric, Min = 1, Max = 3, IncludeMin = true, IncludeMax = true };
            FeatureDefinition<FeatureCode> wide = new FeatureDefinition<FeatureCode> { FeatureKey = FeatureCode.Width, Type = FeatureType.Numeric, Min = 100, Max = 200, IncludeMin = true, IncludeMax = true };
            return new AbstractFeatures<FeatureCode>(new FeatureGroup()) { new Feature<FeatureCode>(thick, thickness), new Feature<FeatureCode>(wide, width) };
        }

        [Fact]
        public void ConcreteFeaturesTakeNewValuesInPlaceAndJudgeThemAgain()
        {
            RecipeMapping<FeatureCode> mapping = new RecipeMapping<FeatureCode> { Name = "R1" };
            mapping.CreateFeatures(Features(2, 150));
            RecipeConcrete<FeatureCode> recipe = new RecipeConcrete<FeatureCode>(mapping);
            Assert.True(recipe.IsCompliant);

            // The count staying at 2 shows that SetItems is expected to replace the values in
            // place rather than append; the width of 250 is above its maximum of 200, so
            // compliance turns false.
            recipe.FeaturesConcrete.SetItems(Features(2, 250));
            Assert.Equal(2, recipe.FeaturesConcrete.Count);
            Assert.False(recipe.IsCompliant);
            // A recipe made without a mapping has no features to break, and it is expected to
            // count as compliant.
            Assert.True(new RecipeConcrete<FeatureCode>().IsCompliant);
        }
    }
}
