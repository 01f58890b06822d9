/*
 * Checks how quality-check papers are built from templates. Cloning and then relocating a template
 * paper gives fresh ids and rewires groups, largenesses, slave links and validators to the copy. A
 * largeness template creates the subclass that matches its type, only template groups spawn
 * instances, and a numeric sample averages its values. The Add helper creates a largeness with a
 * SimpleValidator and attaches it to both the paper and a group.
 */
using System;
using Evmelia.ObroBex.Entities.QualityCheck;
using Evmelia.ObroBex.Entities.QualityCheck.ApplicationEnums;
using Evmelia.ObroBex.Entities.QualityCheck.Template;
using Evmelia.ObroBex.Entities.QualityCheck.Validators;
using Xunit;

namespace EvmeLia.Tests.Quality
{
    public class PaperTests
    {
        private static Largeness Add(Paper paper, LargenessGroup group, LargenessType type, short index)
        {
            // The validator set on the template is the one the created largeness carries. The
            // clone test below relies on this.
            Largeness l = new LargenessTemplate("L" + index, type) { Validator = new SimpleValidator() }.CreateInstance();
            l.LargenessGroup = group;
            l.DisplayIndex = index;
            l.Paper = paper;
            paper.Largenesses.Add(l);
            return l;
        }

        [Fact]
        public void ConcretePaperFromTemplateIsRelocatedWithItsGroupsAndSlaves()
        {
            Paper template = new Paper("P") { Type = PaperType.Template };
            // A template paper's TemplateId is its own Id. The template copy at the end keeps that
            // rule.
            template.TemplateId = template.Id;
            LargenessGroup group = new LargenessGroup("G") { DisplayIndex = 2 };
            template.Largeness_groups.Add(group);
            LargenessNumeric master = (LargenessNumeric)Add(template, group, LargenessType.Numeric, 1);
            Largeness slave = Add(template, group, LargenessType.Numeric, 2);
            master.SlaveLargeness = slave;

            Paper paper = template.Clone(PaperType.Concrete);
            // The assertions run after both Clone and Relocate. They check new ids for the paper
            // and group and the group's new PaperId. They also check that the master's group,
            // paper and slave are the copied objects rather than the template's.
            paper.Relocate();

            Assert.NotEqual(template.Id, paper.Id);
            Assert.Equal(template.Id, paper.TemplateId);
            LargenessGroup newGroup = paper.Largeness_groups[0];
            Assert.NotEqual(group.Id, newGroup.Id);
            Assert.Equal(paper.Id, newGroup.PaperId);
            LargenessNumeric newMaster = (LargenessNumeric)paper.Largenesses[0];
            Assert.Same(newGroup, newMaster.LargenessGroup);
            Assert.Same(paper, newMaster.Paper);
            Assert.Same(paper.Largenesses[1], newMaster.SlaveLargeness);
            Assert.NotEqual(slave.Id, newMaster.SlaveLargeness.Id);
            Assert.IsType<SimpleValidator>(newMaster.Validator);
            // The group holds two largenesses with indices 1 and 2, so the next position is 3. An
            // unknown group id gives 1.
            Assert.Equal(3, paper.GetNextGroupPosition(newGroup.Id));
            Assert.Equal(1, paper.GetNextGroupPosition(Guid.NewGuid()));
            // 20001 matches the group's display index 2 times 10000, plus the largeness's index 1.
            Assert.Equal(20001, newMaster.DisplayGlobalIndex);
            // Progressive is read as the number after "~" in the description.
            Assert.Equal(7, new Paper("P") { Description = "Coil~7" }.Progressive);

            Paper copy = template.Clone(PaperType.Template);
            copy.Relocate();
            Assert.Equal(copy.Id, copy.TemplateId);                        // a template copy points at itself
        }

        [Theory]
        [InlineData(LargenessType.Boolean, typeof(LargenessBoolean))]
        [InlineData(LargenessType.Numeric, typeof(LargenessNumeric))]
        [InlineData(LargenessType.Text, typeof(LargenessText))]
        [InlineData(LargenessType.Generic, typeof(LargenessText))]
        public void TemplateCreatesTheLargenessOfItsType(LargenessType type, Type expected)
        {
            Largeness l = new LargenessTemplate("OD", type) { Lng_code = "OD_LNG" }.CreateInstance();
            // Generic has no subclass of its own and yields a LargenessText.
            Assert.IsType(expected, l);
            Assert.Equal("OD", l.Description);
            // Lng_code set on the template comes out as Lgn_code on the instance.
            Assert.Equal("OD_LNG", l.Lgn_code);
        }

        [Fact]
        public void OnlyATemplateGroupCreatesAnInstance()
        {
            LargenessGroup template = new LargenessGroup("G") { Template_flag = true, DisplayIndex = 3 };
            LargenessGroup instance = template.CreateInstance();
            Assert.NotEqual(template.Id, instance.Id);
            Assert.False(instance.Template_flag);
            Assert.Equal(new object[] { "G", (short)3 }, new object[] { instance.Description, instance.DisplayIndex });
            // The instance has Template_flag false, so asking it for another instance returns
            // null.
            Assert.Null(instance.CreateInstance());
        }

        [Fact]
        public void NumericSampleMeanDividesByTheLargenessNumber()
        {
            NumericSample sample = new NumericSample { Largeness = new LargenessNumeric { Number = 3 }, Value1 = 10, Value2 = 11, Value3 = 12 };
            // The sum is divided by Number, not by the count of non-zero values: (10 + 11 + 12) /
            // 3 = 11.
            Assert.Equal(11, sample.MeanValue);
        }
    }
}
