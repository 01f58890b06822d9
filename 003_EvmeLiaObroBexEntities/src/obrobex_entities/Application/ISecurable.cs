/*
 * Contract with a security bypass flag and a method that sets up security.
 */
namespace Evmelia.ObroBex.Entities.Application
{
    public interface ISecurable
    {
        bool ByPassSecurity
        {
            get;
            set;
        }
        void SetUpSecurity();
    }

}
