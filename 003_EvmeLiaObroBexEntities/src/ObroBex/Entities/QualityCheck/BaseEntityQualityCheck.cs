/*
 * Adds a virtual Id of the generic key type T to lazy-loadable quality-check entities; subclasses
 * may read _id directly.
 */
namespace Evmelia.ObroBex.Entities.QualityCheck
{
    public abstract class BaseEntityQualityCheck<T> : BaseEntityLazyLoadable, IValidable
    {
        protected T _id;

        public virtual T Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }
    }
}
