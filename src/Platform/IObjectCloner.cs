/*
 * Makes deep or shallow copies of a value, typed as object.
 */
namespace Ace.Platform
{
    public interface IObjectCloner
    {
        object DeepClone(object value);
        object ShallowClone(object value);
    }
}
