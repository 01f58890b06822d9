/*
 * Tests the maintenance roll entities: how roll, blade and roll-blade ids are built, binary
 * serialization of a roll, the minimum-diameter warning, how a toolset groups its rolls by
 * workcenter position and looks them up, thickness filters, the gear-ratio check on cluster
 * positions and roll lookups in recipes and grindings. Two private subclasses fill
 * _wcPosTollsetPos and _totalGrind from their constructors. Failed lookups raise
 * MissingRollException, whose properties and message record what was searched for. The static
 * constructor installs an identity translator once, before any test of the class runs.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Evmelia.ObroBex.Entities;
using Evmelia.ObroBex.Entities.Maintenance.ApplicationEnums;
using Evmelia.ObroBex.Entities.Maintenance.Rolls;
using Xunit;

namespace EvmeLia.Tests.Maintenance
{
    public class RollTests
    {
        static RollTests()
        {
            Evmelia.ObroBex.Entities.Language.QuickTranslator.Translate = s => s;
        }

        // The data layer fills a toolset's positions and a roll's total grind.
        private class LoadedToolset : Toolset
        {
            /// <summary>
            /// The id T50 is what positions report as IdSerie and what MissingRollException reports
            /// as ToolsetId; positions keep the order they are passed in.
            /// </summary>
            public LoadedToolset(params WorkcenterPosition[] positions)
            {
                Id = "T50";
                Rolls = new EntityCollection<ToolsetRoll>();
                _wcPosTollsetPos = new EntityCollection<WorkcenterPosition>();
                foreach (WorkcenterPosition p in positions) _wcPosTollsetPos.Add(p);
            }
        }

        private class GroundRoll : ToolsetRoll
        {
            /// <summary>
            /// Only the total grind is set; a null grind leaves the groove as it is in the warning
            /// rows.
            /// </summary>
            public GroundRoll(decimal? totalGrind) { _totalGrind = totalGrind; }
        }

        /// <summary>
        /// The id joins section, location, vertical and horizontal position and minimum thickness:
        /// R("FOR", "1", "I", "C", 1, 3) gets "FOR1IC1", the id the recipe lookup below searches
        /// for.
        /// </summary>
        private static ToolsetRoll R(string section, string location, string vert, string hor, decimal min, decimal max, RollType type = RollType.Normal) =>
            new ToolsetRoll { Id = section + location + vert + hor + min, Section = section, Location = location, VerticalPosition = vert, HorizontalPosition = hor, ThicknessMin = min, ThicknessMax = max, Type = new RollTypeEnum(type) };

        /// <summary>
        /// Every position built here is on workcenter TB1 and defaults to a Normal type.
        /// </summary>
        private static WorkcenterPosition Pos(string section, string location, WorkcenterPositionType type = WorkcenterPositionType.Normal) =>
            new WorkcenterPosition { Workcenter = "TB1", Section = section, Location = location, Type = new WorkcenterPositionTypeEnum(type) };

        [Fact]
        public void RollIdJoinsWorkcenterToolsetPositionsThicknessesAndCount()
        {
            Roll roll = new Roll { Type = new RollTypeEnum(RollType.Normal), Workcenter = "TB1", IdSerie = "T50", Location = "F1", HorizontalPosition = "C", VerticalPosition = "I", ThicknessMin = 1.5m, ThicknessMax = 3m, Count = 2 };
            // Worked id: TB1 + T50 + F1 + C (horizontal) + I (vertical) + 1.5-3 + "*" + the count
            // padded to two digits, 02.
            Assert.Equal("TB1T50F1CI1.5-3*02", roll.GenerateId());
            // Copying the roll into a ToolsetRoll with ToolsetId T70 puts T70 where the series
            // was.
            Assert.Equal("TB1T70F1CI1.5-3*02", new ToolsetRoll(roll) { ToolsetId = "T70" }.DisplayId);

            Roll blade = new Roll { Type = new RollTypeEnum(RollType.Blade), ExternalDiameter = 200.5m, StartingDegreeDiameter = 180, Degree = 30, Thickness = 5, HoleDiameter = 60 };
            // A blade's id joins external diameter, starting degree diameter, degree, thickness
            // and hole diameter with dashes; the T70 argument does not appear in it.
            Assert.Equal("200.5-180-30-5-60", blade.GenerateId("T70"));

            RollBlade rollBlade = new RollBlade { RollId = "R1" };
            // A roll blade's id is the given prefix, a dash and the RollId; an empty prefix or a
            // missing RollId throws a plain Exception.
            rollBlade.GenerateId("007");
            Assert.Equal("007-R1", rollBlade.Id);
            Assert.Throws<Exception>(() => rollBlade.GenerateId(""));
            Assert.Throws<Exception>(() => new RollBlade().GenerateId("007"));
        }

        [Fact]
        public void ARollIsSerializedWithAllItsData()
        {
            // Enum wrappers, decimals and text are mixed so the round trip covers each kind;
            // BinaryFormatter needs everything reachable from the roll to be serializable.
            Roll roll = new Roll { Id = "R1", Status = new RollStatusEnum(RollStatus.Stock), Type = new RollTypeEnum(RollType.Blade), IdSerie = "T50", MinimumDiameter = 180, Eccentricity = 0.2m, ExternalCode = "X9", TonProdLimit = 500, TonProdReal = 120 };
            BinaryFormatter formatter = new BinaryFormatter();
            MemoryStream ms = new MemoryStream();
            formatter.Serialize(ms, roll);
            ms.Position = 0;
            Roll back = (Roll)formatter.Deserialize(ms);
            // Values are compared as boxed objects, so 180m must come back as a decimal, not
            // merely an equal number.
            Assert.Equal(new object[] { "R1", "T50", 180m, 0.2m, "X9", 500m, 120m }, new object[] { back.Id, back.IdSerie, back.MinimumDiameter, back.Eccentricity, back.ExternalCode, back.TonProdLimit, back.TonProdReal });
        }

        /// <summary>
        /// With MinimumDiameter 100, a groove of exactly 100 warns and 101 does not, so reaching
        /// the minimum is enough; a zero groove gives no warning, nor does a blade below the
        /// minimum.
        /// </summary>
        [Theory]
        [InlineData(100, null, RollType.Normal, true)]
        [InlineData(101, null, RollType.Normal, false)]
        [InlineData(101, -1.0, RollType.Normal, true)]       // the grind is taken off the groove
        [InlineData(0, null, RollType.Normal, false)]
        [InlineData(99, null, RollType.Blade, false)]
        public void DiameterWarningWhenTheGroundGrooveReachesTheMinimum(double groove, double? grind, RollType type, bool warning)
        {
            // InlineData cannot hold decimals, so the values arrive as doubles and are cast.
            ToolsetRoll roll = new GroundRoll((decimal?)grind) { GroveDiameter = (decimal)groove, MinimumDiameter = 100, Type = new RollTypeEnum(type) };
            Assert.Equal(warning, roll.DiameterWarning);
        }

        [Fact]
        public void ToolsetSplitsItsRollsByPositionAndFindsThem()
        {
            // Positions are FOR/1 then FIN/2; the two FOR rolls differ only in thickness range,
            // 1-2 and 2-3.
            LoadedToolset toolset = new LoadedToolset(Pos("FOR", "1"), Pos("FIN", "2"));
            ToolsetRoll thin = R("FOR", "1", "S", "C", 1, 2), thick = R("FOR", "1", "S", "C", 2, 3), fin = R("FIN", "2", "I", "C", 1, 3);
            toolset.Rolls.Add(thin); toolset.Rolls.Add(thick); toolset.Rolls.Add(fin);

            EntityCollection<WorkcenterPositionTRolls> positions = toolset.WcPosTollsetRolls;
            // Rolls are grouped by section and location into per-position lists in position order:
            // two on FOR/1, one on FIN/2.
            Assert.Equal(new[] { 2, 1 }, new[] { positions[0].Rolls.Count, positions[1].Rolls.Count });
            Assert.Equal("T50", positions[0].IdSerie);
            // LastSection is the section of the last position, FIN.
            Assert.Equal("FIN", toolset.LastSection);
            // 2.5 lies only in thick's 2-3 range; a null thickness matches the single FIN roll
            // whatever its range.
            Assert.Same(thick, positions[0].GetRoll(2.5m, "S", "C"));
            Assert.Same(fin, positions[1].GetRoll(null, "I", "C"));
            // 2 is thin's maximum and thick's minimum; thin is returned, in line with the maximum
            // being included and the minimum excluded in the toolset filter.
            Assert.Same(thin, toolset.GetRoll("FOR", "1", 2m, "S", "C"));
            // The clone holds new roll instances, and its positions are rebuilt with the same
            // grouping.
            Toolset copy = (Toolset)toolset.CreateClone();
            Assert.NotSame(thin, copy.Rolls[0]);
            Assert.Equal(new[] { 2, 1 }, new[] { copy.WcPosTollsetRolls[0].Rolls.Count, copy.WcPosTollsetRolls[1].Rolls.Count });

            // No roll covers thickness 5, so the toolset-level search throws; the exception
            // carries search type, toolset id, section, location and thickness, and its message
            // lists the criteria given but leaves out the unset RollId.
            MissingRollException ex = Assert.Throws<MissingRollException>(() => toolset.GetRoll("FOR", "1", 5m, "S", "C"));
            Assert.Equal(new object[] { RollSearchType.General, "T50", "FOR", "1", 5m }, new object[] { ex.SearchType, ex.ToolsetId, ex.Section, ex.Location, ex.Thickness });
            Assert.Contains("Search type: General", ex.Message);
            Assert.Contains("HorizontalPosition: C", ex.Message);
            Assert.DoesNotContain("RollId", ex.Message);
            // FIN/2 has only a lower (I) roll, so asking it for an upper (S) one throws with the
            // position's own toolset, section and location.
            ex = Assert.Throws<MissingRollException>(() => positions[1].GetRoll(2m, "S", "C"));
            Assert.Equal(new[] { "T50", "FIN", "2", "S" }, new[] { ex.ToolsetId, ex.Section, ex.Location, ex.VerticalPosition });
        }

        [Fact]
        public void FilterRollsByThickness()
        {
            LoadedToolset toolset = new LoadedToolset();
            ToolsetRoll thin = R("FOR", "1", "S", "C", 1, 2), thick = R("FOR", "1", "S", "C", 2, 3), blade = R("FOR", "1", "S", "D", 5, 6, RollType.Blade);
            toolset.Rolls.Add(thin); toolset.Rolls.Add(thick); toolset.Rolls.Add(blade);
            Assert.Equal(new[] { thin }, toolset.FilterRolls(2m));               // minimum excluded, maximum included

            // The position version works on rolls added one by one with AddToolSetRoll.
            WorkcenterPositionTRolls position = new WorkcenterPositionTRolls(Pos("FOR", "1"), toolset);
            foreach (ToolsetRoll r in toolset.Rolls) position.AddToolSetRoll(r);
            Assert.Equal(new[] { thin, thick, blade }, position.FilterRolls(2m));  // both bounds included, blades always
        }

        /// <summary>
        /// The ratio is the upper roll's external diameter over the lower roll's groove: 200/100 =
        /// 2 passes, 203/100 = 2.03 is 1.5% off and fails. The right (D) upper roll at 200 is used
        /// when the centre roll is a blade or absent; a gear ratio of 0 or a Normal position passes
        /// regardless.
        /// </summary>
        [Theory]
        [InlineData(WorkcenterPositionType.Cluster, 2, 200, false, true)]
        [InlineData(WorkcenterPositionType.Cluster, 2, 203, false, false)]
        [InlineData(WorkcenterPositionType.Cluster, 2, 203, true, true)]     // a blade in the centre: the right roll counts
        [InlineData(WorkcenterPositionType.Cluster, 2, 0, false, true)]      // no centre roll: the right roll counts
        [InlineData(WorkcenterPositionType.Cluster, 0, 203, false, true)]
        [InlineData(WorkcenterPositionType.Normal, 2, 203, false, true)]
        public void ClusterRollsMustMatchTheGearRatioWithinOnePercent(WorkcenterPositionType type, int gearRatio, int upperCentre, bool centreIsBlade, bool expected)
        {
            WorkcenterPosition p = Pos("FOR", "1", type);
            p.GearRatio = gearRatio;
            WorkcenterPositionTRolls position = new WorkcenterPositionTRolls(p, new LoadedToolset());
            ToolsetRoll upperC = R("FOR", "1", "S", "C", 1, 3, centreIsBlade ? RollType.Blade : RollType.Normal);
            upperC.ExternalDiameter = upperCentre;
            ToolsetRoll upperD = R("FOR", "1", "S", "D", 1, 3);
            upperD.ExternalDiameter = 200;
            ToolsetRoll lower = R("FOR", "1", "I", "C", 1, 3);
            lower.GroveDiameter = 100;
            // An upperCentre of 0 means no centre roll is added at all.
            if (upperCentre > 0) position.AddToolSetRoll(upperC);
            position.AddToolSetRoll(upperD); position.AddToolSetRoll(lower);
            Assert.Equal(expected, position.RollsInGearRatio(2m));
        }

        [Fact]
        public void RecipeAndGrindingFindTheirRolls()
        {
            ToolsetRecipe recipe = new ToolsetRecipe { ToolsetId = "T50", Rolls = new EntityCollection<ToolsetRecipeRoll>() };
            // Each recipe roll is built from a toolset roll and keeps that roll's id, e.g. FOR1IC1
            // for the lower one.
            ToolsetRecipeRoll upper = new ToolsetRecipeRoll(R("FOR", "1", "S", "C", 1, 3), "REC", 10, 10, 10, 0);
            ToolsetRecipeRoll lower = new ToolsetRecipeRoll(R("FOR", "1", "I", "C", 1, 3), "REC", 20, 20, 20, 0);
            recipe.Rolls.Add(upper); recipe.Rolls.Add(lower);
            Assert.Same(lower, recipe.GetRoll("FOR1IC1"));
            Assert.Same(upper, recipe.GetRoll("FOR", "1", "S", "C"));
            Assert.Equal(2, recipe.GetRolls("FOR", "1").Count);
            // Each miss throws, and SearchType tells which lookup failed: by id the exception
            // holds the missing RollId, by full position it is General, by section and location it
            // is LocationAndSection.
            Assert.Equal("XX", Assert.Throws<MissingRollException>(() => recipe.GetRoll("XX")).RollId);
            Assert.Equal(RollSearchType.General, Assert.Throws<MissingRollException>(() => recipe.GetRoll("FOR", "1", "L", "C")).SearchType);
            Assert.Equal(RollSearchType.LocationAndSection, Assert.Throws<MissingRollException>(() => recipe.GetRolls("FOR", "2")).SearchType);

            Grinding grinding = new Grinding { GrindingRolls = new EntityCollection<GrindingRoll>() };
            // The plain roll and its blade share RollId R1; the roll entry has an empty BladeId,
            // the blade entry B1.
            GrindingRoll roll = new GrindingRoll { RollId = "R1", BladeId = "" }, blade = new GrindingRoll { RollId = "R1", BladeId = "B1" };
            grinding.GrindingRolls.Add(roll); grinding.GrindingRolls.Add(blade);
            // With both entries under R1, GetRoll gives the one with the empty BladeId; unlike the
            // recipe lookups, an unknown roll gives null instead of an exception.
            Assert.Same(roll, grinding.GetRoll("R1"));
            Assert.Same(blade, grinding.GetBlade("B1"));
            Assert.Null(grinding.GetRoll("R2"));
        }
    }
}
