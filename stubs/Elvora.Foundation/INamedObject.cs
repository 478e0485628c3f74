// Stand-in for Elvora.FoundationClasses.INamedObject of the maker's Elvora.FoundationClasses library (not in this
// repo): the marker the program's named-object wrappers (reduction-factor sets shown in property grids) implement.
// Nothing calls a member through it, so it declares none.
namespace Elvora.FoundationClasses
{
    public interface INamedObject
    {
    }
}
