/*
 * Contract exposing a readable and writable owner name string.
 */
namespace Evmelia.ObroBex.Entities.Application
{
    public interface IWorkcenterProfilable
    {
        string OwnerName
        {
            get;
            set;
        }

    }
}
