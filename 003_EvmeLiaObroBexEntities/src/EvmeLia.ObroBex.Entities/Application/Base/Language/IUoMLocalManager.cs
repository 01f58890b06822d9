/*
 * Exposes a default UoMSystem and looks up a UoMTagDetail from a string tag.
 */
namespace Evmelia.ObroBex.Entities.Base.Language
{
    using Evmelia.ObroBex.Entities.Base.ApplicationEnums;

    public interface IUoMLocalManager
    {
        UoMSystem DefaultUMSystem { get; }

        UoMTagDetail GetTag(string umTag);
    }
}
