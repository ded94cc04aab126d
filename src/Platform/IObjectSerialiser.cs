/*
 * Declares no members; IPlatform exposes it as its serialiser.
 */
namespace Ace.Platform
{
    public interface IObjectSerialiser
    {
    }
}
