/*
 * Empty internal class whose only member is a parameterless constructor.
 */
namespace FM5XXXConfigurator.Configuration
{
    class DefaultEvents
    {
        public DefaultEvents()
        {
        }
    }
}
