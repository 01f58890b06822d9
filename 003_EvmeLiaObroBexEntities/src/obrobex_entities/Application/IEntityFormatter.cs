/*
 * Declares an entity filter delegate, a string transform delegate and a string formatting
 * interface.
 */
namespace Evmelia.ObroBex.Entities
{
    public delegate bool FilterProc(BaseEntity entity);
    public delegate string FormatProc(string value);
    public interface IEntityFormatter
	{
		string Format(string value, string fmt);
		string Format(string value);
    }
}
