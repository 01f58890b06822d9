/*
 * Tests for toolset recipes, the recipe name format and the helpers around roll positions. A small
 * plug-in derived from BaseComputePosition builds recipes through the base class helpers. The
 * tests check the generated name and the per-roll recipe values, and how DecodeRecipeName,
 * GetWrkToolIdThickQuality and GetClassNormCustomText split the same underscore-separated name.
 * Further tests cover real-position deltas, grouping workcenter positions by section, and parsing
 * a profile and mother pair from text.
 */
using System;
using Evmelia.ObroBex.Entities;
using Evmelia.ObroBex.Entities.Maintenance.ApplicationEnums;
using Evmelia.ObroBex.Entities.Maintenance.Rolls;
using Evmelia.ObroBex.Entities.Rolls;
using Xunit;

namespace EvmeLia.Tests.Maintenance
{
    public class ToolsetRecipeTests
    {
        // A position computation plug-in, as the mill's computation dll derives it.
        private class Compute : BaseComputePosition
        {
            /// <summary>
            /// Creates the recipe first and then one roll recipe per toolset roll, passing 10 as
            /// the first position and 20 as the second so the assertions can tell which value lands
            /// in which field.
            /// </summary>
            public override ToolsetRecipe ComputeRollsPosition(WorkcenterConfiguration wrkConf, Toolset toolset, decimal thickness)
            {
                ToolsetRecipe recipe = CreateRecipe(toolset, thickness);
                foreach (ToolsetRoll roll in toolset.Rolls)
                    recipe.Rolls.Add(CreateRollRecipe(roll, recipe, 10m, 20m));
                return recipe;
            }
        }

        [Fact]
        public void TheoreticalRecipeIsNamedAfterTheToolsetAndPlacesItsRolls()
        {
            ToolsetRoll roll = new ToolsetRoll { Id = "R1", ToolsetId = "T50", Section = "FOR", Location = "1", Type = new RollTypeEnum(RollType.Normal) };
            Toolset toolset = new Toolset { Id = "T50", Workcenter = "TB1", Rolls = new EntityCollection<ToolsetRoll>() };
            toolset.Rolls.Add(roll);

            ToolsetRecipe recipe = new Compute().ComputeRollsPosition(new WorkcenterConfiguration(), toolset, 1.5m);

            // The parts are workcenter, toolset and thickness, then an empty quality, class and
            // norm, then the custom TEORICA part, which is why four underscores run together.
            Assert.Equal("TB1_T50_1.5____TEORICA", recipe.Id);
            Assert.True(recipe.Theoretical);
            ToolsetRecipeRoll rr = recipe.GetRoll("R1");
            // The first position 10 fills the theoretical, real and ground fields, while 20 fills
            // both second-position fields; the roll recipe also takes the recipe id, toolset and
            // section.
            Assert.Equal(new object[] { recipe.Id, "T50", "FOR", 10m, 10m, 10m, 20m, 20m }, new object[] { rr.RecipeId, rr.ToolsetId, rr.Section, rr.TheoreticalPosition, rr.RealPosition, rr.TheoreticalPositionGround, rr.TheoreticalPosition2, rr.RealPosition2 });
            Assert.Same(roll, rr.OriginRoll);

            ToolsetRecipe.DecodeRecipeName(recipe.Id, out string wc, out string ts, out decimal thickness, out string quality, out string norm, out string prdClass, out string custom);
            Assert.Equal(new object[] { "TB1", "T50", 1.5m, "", "", "", "TEORICA" }, new object[] { wc, ts, thickness, quality, norm, prdClass, custom });

            // With a profile match the toolset part becomes the uppercased profile joined to the
            // mother by M, and a null configuration is accepted.
            toolset.ProfileMatch = new ProfileMatch { ExProfileId = "p10", ExMotherId = "200" };
            Assert.Equal("TB1_P10M200_1.5____TEORICA", new Compute().ComputeRollsPosition(null, toolset, 1.5m).Id);
        }

        [Fact]
        public void RecipeNameHasSixOrSevenParts()
        {
            // The constructor takes id, toolset, thickness, quality, workcenter, class and norm,
            // yet the encoded name orders them workcenter, toolset, thickness, quality, class,
            // norm.
            string name = new ToolsetRecipe("d", "T50", 2m, "S235", "TB1", "C1", "EN").EncodeRecipeName(null);
            Assert.Equal("TB1_T50_2_S235_C1_EN", name);
            ToolsetRecipe.DecodeRecipeName(name, out string wc, out string ts, out decimal thickness, out string quality, out string norm, out string prdClass, out string custom);
            Assert.Equal(new object[] { "TB1", "T50", 2m, "S235", "EN", "C1", "" }, new object[] { wc, ts, thickness, quality, norm, prdClass, custom });
            // The name splits after its fourth part: the head holds workcenter to quality, the
            // tail holds class, norm and any seventh custom part, and EncodeRecipeName joins the
            // two back together.
            Assert.Equal("TB1_T50_2_S235", ToolsetRecipe.GetWrkToolIdThickQuality(name));
            Assert.Equal("C1_EN", ToolsetRecipe.GetClassNormCustomText(name));
            Assert.Equal("C1_EN_X", ToolsetRecipe.GetClassNormCustomText(name + "_X"));
            Assert.Equal(name + "_X", ToolsetRecipe.EncodeRecipeName(ToolsetRecipe.GetWrkToolIdThickQuality(name), "C1_EN_X"));
            Assert.Equal(new[] { "C1", "EN" }, new[] { new ToolsetRecipe { Id = name }.ProdClass, new ToolsetRecipe { Id = name }.Norm });

            // A name with only two parts decodes to an empty workcenter and a thickness of -1, and
            // both split helpers return empty strings.
            ToolsetRecipe.DecodeRecipeName("TB1_T50", out wc, out ts, out thickness, out quality, out norm, out prdClass, out custom);
            Assert.Equal(new object[] { "", -1m }, new object[] { wc, thickness });
            Assert.Equal("", ToolsetRecipe.GetWrkToolIdThickQuality("TB1_T50"));
            Assert.Equal("", ToolsetRecipe.GetClassNormCustomText("TB1_T50"));
        }

        [Fact]
        public void RealPositionFollowsTheGroundPositionUnlessTheRollIsTheoretical()
        {
            // Worked numbers: Delta = 10.5 - 10 = 0.5, RealPositionGround = 12 + 0.5 = 12.5,
            // Delta2 = 4 - 5 = -1, RealPositionGround2 = 6 - 1 = 5.
            ToolsetRecipeRoll rr = new ToolsetRecipeRoll { TheoreticalPosition = 10, RealPosition = 10.5m, TheoreticalPositionGround = 12, TheoreticalPosition2 = 5, RealPosition2 = 4, TheoreticalPositionGround2 = 6 };
            Assert.Equal(new[] { 0.5m, 12.5m, -1m, 5m }, new[] { rr.Delta, rr.RealPositionGround, rr.Delta2, rr.RealPositionGround2 });
            // Marking the roll theoretical zeroes its real position, and both ground real
            // positions then read 0 as well.
            rr.SetTheoreticalRol();
            Assert.Equal(new[] { 0m, 0m, 0m }, new[] { rr.RealPosition, rr.RealPositionGround, rr.RealPositionGround2 });
        }

        [Fact]
        public void PositionsAreGroupedBySection()
        {
            WorkcenterConfiguration conf = new WorkcenterConfiguration { Positions = new EntityCollection<WorkcenterPosition>() };
            // A configuration created without a Positions collection still gives an empty grouping
            // rather than failing.
            Assert.Empty(new WorkcenterConfiguration().WorkcenterPositionGrouped);
            conf.Positions.Add(new WorkcenterPosition { Section = "FOR", Location = "1" });
            conf.Positions.Add(new WorkcenterPosition { Section = "FIN", Location = "1" });
            conf.Positions.Add(new WorkcenterPosition { Section = "FOR", Location = "2" });
            var groups = conf.WorkcenterPositionGrouped;
            // Groups appear in the order their section is first met, and each group keeps its
            // positions in insertion order, so FOR holds locations 1 and 2.
            Assert.Equal(new[] { "FOR", "FIN" }, new[] { groups[0].Section, groups[1].Section });
            Assert.Equal(new[] { "1", "2" }, new[] { groups[0].Positions[0].Location, groups[0].Positions[1].Location });
        }

        [Theory]
        [InlineData("P10M200", null)]
        [InlineData("P10", typeof(ArgumentOutOfRangeException))]
        [InlineData("P1M2M3", typeof(ArgumentOutOfRangeException))]
        [InlineData(null, typeof(ArgumentOutOfRangeException))]
        public void ProfileAndMotherAreSplitAtTheM(string text, Type error)
        {
            string profile = null, mother = null;
            if (error != null)
            {
                // Text without an M, with more than one M, or null is rejected with
                // ArgumentOutOfRangeException.
                Assert.Throws(error, () => ProfileMatch.GetToolsetsByString(text, ref profile, ref mother));
                return;
            }
            ProfileMatch.GetToolsetsByString(text, ref profile, ref mother);
            Assert.Equal(new[] { "P10", "200" }, new[] { profile, mother });
            // ToString rebuilds the original text from the lowercase profile p10, so the profile
            // is uppercased on output.
            Assert.Equal(text, new ProfileMatch { ExProfileId = "p10", ExMotherId = mother }.ToString());
        }
    }
}
