using FM5XXXConfigurator.Common;

namespace FM5XXXConfigurator.Configuration
{
    /// <summary>
    /// A settings page that ConfigControlManager binds to a profile: CurrentProfileNumber is set
    /// first, then Profile (null unbinds), and EndEdit commits pending edits.
    /// </summary>
    public interface IConfigurationControl
    {
        Profile Profile { get; set; }

        int CurrentProfileNumber { get; set; }

        void EndEdit();
    }
}
