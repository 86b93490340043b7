/*
 * Declares an enum in Undying.Interaction with no named values.
 */
namespace Undying.Interaction
{
    public enum InteractItemProvideType
    {
    }
}
