/*
 * Checks the helpers that map enum values to database codes and to translated display text: the
 * generic BaseEnum<T>, a wrapper class such as RollStatusEnum, and, by reflection, the converter
 * classes of each application area listed in the theory rows. QuickTranslator.Translate is a
 * static hook used for display text, so each test sets it first: identity where raw names are
 * compared, a "T:" prefix where translated and untranslated text must be told apart. The
 * reflective theory pairs each to-code method with its from-code method and round-trips every enum
 * value through them.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using Evmelia.ObroBex.Entities;
using Evmelia.ObroBex.Entities.Base.Application;
using Evmelia.ObroBex.Entities.DataStore.ApplicationEnums;
using Evmelia.ObroBex.Entities.Maintenance.ApplicationEnums;
using Evmelia.ObroBex.Entities.Recipe.ApplicationEnums;
using Evmelia.ObroBex.Entities.Language;
using Xunit;

namespace EvmeLia.Tests.Core
{
    public class EnumTests
    {
        [Fact]
        public void BaseEnumReadsTheDbAndLocalTextAttributes()
        {
            QuickTranslator.Translate = s => s;
            // The code differs from the member name, so it is read from the member's attribute
            // rather than its name.
            Assert.Equal("Gls", BaseEnum<TrkTubeIssue>.ToDbText(TrkTubeIssue.Gsl));
            Assert.Equal(TrkTubeIssue.Bw, BaseEnum<TrkTubeIssue>.FromInt(4));
            // No member has the value 3, so FromInt gives null rather than throwing; unknown DB
            // text behaves the same way.
            Assert.Null(BaseEnum<TrkTubeIssue>.FromInt(3));
            Assert.Null(BaseEnum<TrkTubeIssue>.FromDbText("??"));
            // DbTextToEnum returns a wrapper whose Value holds the enum member.
            Assert.Equal(TrkTubeIssue.Raddrizzature, BaseEnum<TrkTubeIssue>.DbTextToEnum("Raddrizzature").Value);
            // With the identity translator, a wrapper built from a member name prints as the type
            // name, a dot and the member name.
            Assert.Equal("TrkTubeIssue.Bw", new BaseEnum<TrkTubeIssue>("Bw").ToString());
            foreach (BaseEnum<TrkTubeIssue> e in BaseEnum<TrkTubeIssue>.ToList())
                if (e.Value != TrkTubeIssue.WPDef) // shares "UTD" with Utd
                    Assert.Equal(e.Value, BaseEnum<TrkTubeIssue>.FromDbText(e.DbText));
            // ToList yields exactly one wrapper per enum value.
            Assert.Equal(Enum.GetValues(typeof(TrkTubeIssue)).Length, BaseEnum<TrkTubeIssue>.ToList().Count);
            Assert.Equal(RollStatus.ToDelete, BaseEnum<RollStatus>.FromDbText(BaseEnum<RollStatus>.ToDbText(RollStatus.ToDelete)));
        }

        [Fact]
        public void EnumWrapperGivesItsDbAndLocalText()
        {
            // The "T:" prefix shows which texts pass through the translator: ToString does, DbText
            // does not.
            QuickTranslator.Translate = s => "T:" + s;
            RollStatusEnum status = new RollStatusEnum(RollStatus.ToDelete);
            Assert.Equal("TODEL", status.DbText);
            Assert.Equal("T:ToDelete", status.ToString());
            Assert.Equal(RollStatus.ToDelete, RollStatusEnum.DbTRollStatusEnum(status.DbText));
            // RecipeEntityTypeEnum.ToList lists the values in the same order as Enum.GetNames.
            Assert.Equal(Enum.GetNames(typeof(RecipeEntityType)), RecipeEntityTypeEnum.ToList().Select(e => e.Value.ToString()));
        }

        // values that have no DB code of their own (they are written as another value's code)
        private static readonly string[] NoCode = { "SampleType.Thickness", "DocStatus.None", "TrackingError.ErrCrcMismatch", "TrackingError.ErrValueReqId" };

        /// <summary>
        /// Matches any method with "db" anywhere in its name, in any case, which covers both
        /// XxxEnumToDb and DbToXxxEnum converters.
        /// </summary>
        private static bool IsDb(MethodInfo m) { return m.Name.IndexOf("db", StringComparison.OrdinalIgnoreCase) >= 0; }

        /// <summary>
        /// Converters may take text or a numeric code; for a numeric one the text is converted to
        /// that type, so "99" becomes the number 99.
        /// </summary>
        private static object Code(Type codeType, string code) { return codeType == typeof(string) ? code : Convert.ChangeType(code, codeType); }

        // Every XxxEnumToDb/DbToXxxEnum pair of an area's converters gives each value back; the first converter is checked
        // on a known code and on its unknown-code default; every wrapper that ToList gives shows a text.
        [Theory]
        [InlineData("ApplicationEnums", "BatchCouplingEnum BarcodeReaderModelEnum ConsumeConfirmationEnum ConsumeModeEnum EntityTypeEnum FeatureTypeEnum IssueCodeEnum LabeColourEnum ParamGroupEnum UnitOfMeasureEnum", "rWeight", "WEI", "r1_1")]
        [InlineData("Base.ApplicationEnums", "UserGroupTypeEnum enumOptionClass", "Document", "DOC", "None")]
        [InlineData("Admin.ApplicationEnums", "WorkcenterTypeEnum OperationTypeNameEnum WcTableDataStoreTypeEnum WorkcenterStoppageTypeEnum", "Laboratory", "LABOR", "Other")]
        [InlineData("DataStore.ApplicationEnums", "SampleTypeEnum BundleStatusEnum", "Welding", "WELDING", "Generic")]
        [InlineData("Documents.ApplicationEnums", "DocStatusEnum DocModeEnum", "Rejected", "REJECTED", "Ready")]
        [InlineData("Messages", "MessageStatusEnum MessageTypesEnum", "Archived", "4", "None")]
        [InlineData("Recipe.ApplicationEnums", "RecipeEntityTypeEnum", "ProductionOrder", "PO", "None")]
        [InlineData("Tracking.ApplicationEnums", "OpcServerNameEnum AlarmStatusEnum EventTypeValueEnum TrackingErrorEnum TrackingQueueEnum", "KEPwareKEPServerExV4", "KEPware.KEPServerEx.V4", "None")]
        [InlineData("Timing.ApplicationEnums", "StoppageReasonTypeEnum MessageTypeEnum StatusTypeEnum StoppageOriginEnum StopResultTypeEnum", "Break", "SRE_BREAK", "None")]
        [InlineData("Sync.ApplicationEnums", "SyncDirectionEnum SyncFunctionEnum", "ToObrobexOld", "TO_OBROBEXOLD", "None")]
        [InlineData("Warehouse.ApplicationEnums", "SoPickingStatusEnum InventoryRowStatusEnum InventoryStatusEnum RowStatusEnum", "Ready", "REDY", "Ready")]
        [InlineData("ProductionOrder.ApplicationEnums", "PickingModeEnum AnnealingTreatmentEnum BatchStatusEnum BenchTubeStatusEnum ClassTypeEnum ConfirmStatusEnum ConsumeStatusEnum OprQtyFlagEnum OprStatusEnum PPLEnum ProductionOrderSplitEnum ProductionOrderTypeEnum VerifyLevelEnum", "Assigned", "3", "None")]
        [InlineData("Maintenance.ApplicationEnums", "RollStatusEnum GrindingStatusEnum GrindingTypeEnum MillTypeEnum RollTypeEnum WorkcenterPositionTypeEnum", "ToDelete", "TODEL", "Stock")]
        [InlineData("Slitter.ApplicationEnums", "AssemblingCutStatusEnum AssemblingCutTemplateStatusEnum", "InProcess", "INPR", "Temp")]
        public void DbCodesOfAnAreaRoundTrip(string area, string converters, string value, string code, string unknownDefault)
        {
            QuickTranslator.Translate = s => s;
            string[] names = converters.Split(' ');
            foreach (string name in names)
            {
                // Passing true makes a misspelled area or class name fail the test with an
                // exception instead of being skipped.
                Type t = typeof(BaseEntity).Assembly.GetType("Evmelia.ObroBex.Entities." + area + "." + name, true);
                // DeclaredOnly keeps inherited static methods out of the pairing.
                MethodInfo[] ms = t.GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly);
                int pairs = 0;
                // A to-code converter takes one enum argument and returns a non-enum code.
                foreach (MethodInfo to in ms.Where(m => IsDb(m) && m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType.IsEnum && !m.ReturnType.IsEnum))
                {
                    Type et = to.GetParameters()[0].ParameterType;
                    // Its partner is the first db method with one parameter that returns the same
                    // enum or its nullable form; an enum without such a partner is skipped.
                    MethodInfo from = ms.FirstOrDefault(m => IsDb(m) && m.GetParameters().Length == 1 && (m.ReturnType == et || Nullable.GetUnderlyingType(m.ReturnType) == et));
                    if (from == null) continue;
                    pairs++;
                    foreach (object v in Enum.GetValues(et))
                        if (!NoCode.Contains(et.Name + "." + v))
                            Assert.Equal(v, from.Invoke(null, new[] { to.Invoke(null, new[] { v }) }));
                    // Only the first class named in the row, and only its first pair, is checked
                    // against the row's value, code and unknown default.
                    if (name != names[0] || pairs > 1) continue;
                    Assert.Equal(code, Convert.ToString(to.Invoke(null, new[] { Enum.Parse(et, value) })));
                    // The unknown input is "??" for text codes and 99 for numeric ones; in the
                    // Messages row, for example, Archived is written as 4 and the unknown code
                    // reads back as None.
                    object unknown = Code(to.ReturnType, to.ReturnType == typeof(string) ? "??" : "99");
                    Assert.Equal(unknownDefault, Convert.ToString(from.Invoke(null, new[] { unknown })));
                }
                // Every class must have at least one pair; the class name appears in the failure
                // message.
                Assert.True(pairs > 0, name);
                // Only classes with a parameterless static ToList and a Value property are treated
                // as wrappers whose items must show a nonempty text.
                MethodInfo toList = t.GetMethod("ToList", BindingFlags.Public | BindingFlags.Static, null, Type.EmptyTypes, null);
                if (toList != null && t.GetProperty("Value") != null)
                    foreach (object w in (IEnumerable)toList.Invoke(null, null))
                        Assert.False(string.IsNullOrEmpty(w.ToString()), name);
            }
        }
    }
}
