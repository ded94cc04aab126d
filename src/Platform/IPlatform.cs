/*
 * Gives access to a platform's serialiser and cloner services.
 */
namespace Ace.Platform
{
    public interface IPlatform
    {
        IObjectSerialiser Serialiser { get; }
        IObjectCloner Cloner { get; }
    }
}
