/*
 * Contract for objects that resync, freeze under a toggleable flag and expose a BaseEntity view.
 */
namespace Evmelia.ObroBex.Entities.Application
{
    public interface ILazyLoadable
    {
        void Resync();

        void Freeze();
        
        bool Freezing
        {
            get;
            set;
        }

        BaseEntity ToBaseEntity();
    }

}
