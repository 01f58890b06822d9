/*
 * Checks that a user's group names give its roles and group listings, and that a user keeps its
 * name and groups through a DataContractSerializer round trip. It also checks the maintenance
 * user's message type and the ancestor and descendant searches of a functionality tree.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using Evmelia.ObroBex.Entities;
using Evmelia.ObroBex.Entities.Base.Users;
using Evmelia.ObroBex.Entities.Users;
using Xunit;

namespace EvmeLia.Tests.Core2
{
    public class UserTests
    {
        /// <summary>
        /// Builds the same named user each time with fresh groups, added in the order given.
        /// </summary>
        private static User UserIn(params string[] groups)
        {
            User user = new User(Guid.NewGuid(), "mrossi", "pwd", "Mario", "Rossi", 2);
            foreach (string g in groups)
                user.Groups.Add(new Group(Guid.NewGuid(), g));
            return user;
        }

        [Fact]
        public void GroupsGiveTheUserRolesAndTheirSortedList()
        {
            // CslOfGroups sorts the names alphabetically with ';' between them, while GroupsList
            // keeps the order in which the groups were added.
            User user = UserIn("Operators", "Administrator");
            Assert.True(user.IsAdmin());
            Assert.True(user.IsOperator());
            Assert.False(user.IsPulpit());
            Assert.False(user.IsWorkcenter());
            Assert.Equal("Administrator;Operators", user.CslOfGroups);
            Assert.Equal(new[] { "Operators", "Administrator" }, user.GroupsList);
            Assert.Equal("Mario Rossi", user.ToString());
        }

        [Fact]
        public void UserKeepsItsNameThroughASerialisationRoundTrip()
        {
            DataContractSerializer serializer = new DataContractSerializer(typeof(User));
            MemoryStream stream = new MemoryStream();
            serializer.WriteObject(stream, UserIn("Pulpits"));
            stream.Position = 0;
            User copy = (User)serializer.ReadObject(stream);
            Assert.Equal("Mario Rossi", copy.NameSurname);
            Assert.Equal(new[] { "Pulpits" }, copy.GroupsList.ToArray());
        }

        [Fact]
        public void MaintenanceUserMessageTypeFollowsItsSendFlags()
        {
            // MessageType lists a "MAIL;" then a "TEL;" token for each flag that is set, each with
            // its own trailing ';'.
            UserMantineance user = new UserMantineance { SendEMail = true, SendTelephone = true };
            user.SendEMail = true;
            Assert.Equal("MAIL;TEL;", user.MessageType);
            user.SendEMail = false;
            Assert.Equal("TEL;", user.MessageType);
            // SendObrobexMessage stays false when it is not set.
            Assert.True(user.SendTelephone && !user.SendEMail && !user.SendObrobexMessage);
        }
    }

    public class FunctionalTreeTests
    {
        /// <summary>
        /// DescKey is the area's enum name, which is what Areas prints.
        /// </summary>
        private static Functionality Func(FunctionalArea area, FunctionalArea parent)
        {
            return new Functionality(area, area.ToString(), "") { FunctionalAreaParent = parent };
        }

        /// <summary>
        /// ObrobexNet is its own parent and is the root. Management hangs under it, Mng_General and
        /// Mng_Factory under Management, and Mng_Gen_User under Mng_General.
        /// </summary>
        private static readonly FunctionalTree Tree = new FunctionalTree(new EntityCollection<Functionality>
        {
            Func(FunctionalArea.ObrobexNet, FunctionalArea.ObrobexNet),
            Func(FunctionalArea.Management, FunctionalArea.ObrobexNet),
            Func(FunctionalArea.Mng_General, FunctionalArea.Management),
            Func(FunctionalArea.Mng_Gen_User, FunctionalArea.Mng_General),
            Func(FunctionalArea.Mng_Factory, FunctionalArea.Management),
        });

        private static string Areas(EntityCollection<Functionality> funcs)
        {
            return string.Join(",", funcs.Select(f => f.DescKey));
        }

        /// <summary>
        /// Descendants come level by level: Management, then its two children, then the grandchild.
        /// Passing true drops the starting node.
        /// </summary>
        [Theory]
        [InlineData(false, "Management,Mng_General,Mng_Factory,Mng_Gen_User")]
        [InlineData(true, "Mng_General,Mng_Factory,Mng_Gen_User")]
        public void DescendantsAreTheWholeSubtree(bool skipOrigin, string expected)
        {
            Assert.Equal(expected, Areas(Tree.GetDescFuncs(FunctionalArea.Management, skipOrigin)));
        }

        [Fact]
        public void AncestorsClimbToTheRoot()
        {
            // Ancestors are listed from the nearest parent up to the root. The root's self-parent
            // link yields it only once rather than looping.
            Assert.Equal("Mng_General,Management,ObrobexNet", Areas(Tree.GetAnchFuncs(FunctionalArea.Mng_Gen_User, true)));
            Assert.Equal("ObrobexNet", Areas(Tree.GetAnchFuncs(FunctionalArea.ObrobexNet, false)));
            // From the root with the origin included, all 5 functionalities are descendants.
            Assert.Equal(5, Tree.GetDescFuncs(FunctionalArea.ObrobexNet, false).Count);
        }
    }
}
