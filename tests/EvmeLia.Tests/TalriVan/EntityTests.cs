/*
 * Runs the same entity checks as the ObroBex tests against TalriVan's BaseEntity and
 * EntityCollection, with a matching Item subclass that compares by Name, orders by N and clones
 * into a new Item. The expectations differ in filtering: here a filter keeps the original
 * insertion order, and there is no in-place reversal step. DefaultStaticFilter is shared static
 * state and is reset in a finally block.
 */
using System.Collections.Generic;
using Evmelia.TalriVan.Entities.Base.Application;
using Xunit;

namespace EvmeLia.Tests.TalriVan
{
    public class EntityTests
    {
        /// <summary>
        /// Compare and Greater cast their argument to Item, so Find matches on Name alone and
        /// ignores N.
        /// </summary>
        public class Item : BaseEntity
        {
            public string Name { get; set; }
            public int N { get; set; }

            public Item(string name, int n) { Name = name; N = n; }

            public void Mark(EntityStateType state) { SetStatus(state); }
            public override bool Compare(BaseEntity match) { return ((Item)match).Name == Name; }
            public override int Greater(BaseEntity match) { return N.CompareTo(((Item)match).N); }
            public override BaseEntity CreateClone() { return new Item(Name, N); }
        }

        private static EntityCollection<Item> Items()
        {
            // y and w share N=1; the sort, distinct and dictionary checks depend on that tie.
            return new EntityCollection<Item> { new Item("x", 3), new Item("y", 1), new Item("z", 2), new Item("w", 1) };
        }

        private static string Names(IEnumerable<Item> items)
        {
            // The file has no System.Linq import, so Select is called as a static method; the
            // extension syntax would not compile here.
            return string.Join(",", System.Linq.Enumerable.Select(items, i => i.Name));
        }

        /// <summary>
        /// Only four transitions are checked here: Added ignores Changed, Deleted ignores Added,
        /// and Unchanged to Deleted and Changed to Unchanged are both taken.
        /// </summary>
        [Theory]
        [InlineData(BaseEntity.EntityStateType.Added, BaseEntity.EntityStateType.Changed, BaseEntity.EntityStateType.Added)]
        [InlineData(BaseEntity.EntityStateType.Unchanged, BaseEntity.EntityStateType.Deleted, BaseEntity.EntityStateType.Deleted)]
        [InlineData(BaseEntity.EntityStateType.Deleted, BaseEntity.EntityStateType.Added, BaseEntity.EntityStateType.Deleted)]
        [InlineData(BaseEntity.EntityStateType.Changed, BaseEntity.EntityStateType.Unchanged, BaseEntity.EntityStateType.Unchanged)]
        public void SetStatusFollowsTheTransitionFlow(BaseEntity.EntityStateType from, BaseEntity.EntityStateType to, BaseEntity.EntityStateType expected)
        {
            Item item = new Item("a", 1) { EntityStatus = from };
            item.Mark(to);
            Assert.Equal(expected, item.EntityStatus);
        }

        [Fact]
        public void CollectionOrdersFiltersAndSorts()
        {
            EntityCollection<Item> items = Items();
            Assert.Equal(new[] { 1, 1, 2, 3 }, System.Linq.Enumerable.Select(items.OrderBy("N"), i => i.N));
            Assert.Equal("w,y,z,x", Names(items.Sort()));
            // Reverse and Sort return new sequences and leave the collection in insertion order,
            // which the filter checks below rely on.
            Assert.Equal("w,z,y,x", Names(items.Reverse()));
            // DistinctBy keeps the first item of each N, dropping w.
            Assert.Equal("x,y,z", Names(items.DistinctBy("N")));
            Assert.Equal("z", items.Find(new Item("z", 0)).Name);
            Assert.Null(items.Find(new Item("q", 0)));

            items.Filter = "N=1";
            // The filter hides x and z but keeps y and w in insertion order; RemoveFilter brings
            // back all four in that same order.
            Assert.Equal("y,w", Names(items));
            items.RemoveFilter();
            Assert.Equal("x,y,z,w", Names(items));
            Assert.Single(new EntityCollection<Item> { new Item(null, 1), new Item(null, 2) }.DistinctBy("Name"));
        }

        [Fact]
        public void CollectionCopiesAndConverts()
        {
            EntityCollection<Item> items = Items();
            items[0].EntityStatus = BaseEntity.EntityStateType.Deleted;

            EntityCollection<Item> copy = new EntityCollection<Item>(items);
            Assert.Equal(Names(items), Names(copy));
            Assert.NotSame(items[0], copy[0]);

            Assert.Equal("y,z,w", Names(items.SkipDeleted()));
            // Under the shared key 1 the first item, y, is kept.
            Dictionary<int, Item> byN = items.ToDictionary<int, Item>("N");
            Assert.Equal("y", byN[1].Name);
            // An item with a null Name is left out of the Name dictionary.
            Assert.Equal(new[] { "a" }, new EntityCollection<Item> { new Item(null, 1), new Item("a", 2) }.ToDictionary<string, Item>("Name").Keys);
            // CastTo keeps the Deleted item too.
            Assert.Equal(4, items.CastTo<BaseEntity>().Count);
        }

        [Fact]
        public void AddAppliesTheDefaultStaticFilter()
        {
            BaseEntity.DefaultStaticFilter = e => ((Item)e).N > 1;
            try
            {
                EntityCollection<Item> items = new EntityCollection<Item>();
                items.AddRange(new List<Item> { new Item("a", 1), new Item("b", 2) });
                Assert.Equal("b", Names(items));
            }
            finally
            {
                BaseEntity.DefaultStaticFilter = null;
            }
        }
    }
}
