namespace Evmelia.TalriVan.Entities.Base.Application
{
    /// <summary>
    /// <para>The ILazyLoadable Interface specify the behaviour of entititycollections in lazy load exchange.</para>
    /// <para>The purpose of this interface is to emulate the lazy loading based on resync. This technique avoid
    /// write specialized extended colllection and control the insert of infinite loading point inside the 
    /// application, in order to improve the performance, avoiding not required time consuming acces to the
    /// storage. I'ts mainly related to third level cache, and on demand loading.
    /// This same support is available in submit methods of the dao objects in three different flavors: shallow,
    /// normal, and deepsubmit.</para>
    /// </summary>
    public interface ILazyLoadable
    {
        /// <summary>
        /// Synchronization method between the collection and the underlying storage. It preform a load and \\
        /// do the diff between new and old data. This method is invoked by the GetEntitiesCollection method.
        /// This method doesn't invoke the Load method.
        /// </summary>
        void Resync();

        /// <summary>
        /// Freeze the underlying entities of the collection, avoiding discontinuous updates
        /// between the collection and the managed entities.
        /// </summary>
        void Freeze();

        /// <summary>
        /// Paired with Freeze. EntityCollection implements it as a plain stored flag.
        /// </summary>
        bool Freezing
        {
            get;
            set;
        }

        /// <summary>
        /// EntityCollection's implementation returns null unless a subclass overrides it.
        /// </summary>
        BaseEntity ToBaseEntity();
    }


}
