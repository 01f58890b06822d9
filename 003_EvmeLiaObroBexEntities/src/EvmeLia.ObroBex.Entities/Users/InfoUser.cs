/*
 * Adds nothing to User and is created through its parameterless constructor.
 */
namespace Evmelia.ObroBex.Entities.Users
{
    public class InfoUser : User
    {
        public InfoUser()
        {
        }
    }
}
