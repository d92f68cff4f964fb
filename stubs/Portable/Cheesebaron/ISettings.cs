// Stands in for Cheesebaron.MvxPlugins.Settings' interface; each platform keeps the values in its
// own store.
namespace Cheesebaron.MvxPlugins.Settings.Interfaces
{
    public interface ISettings
    {
        T GetValue<T>(string key, T defaultValue = default(T), bool roaming = false);
        bool AddOrUpdateValue<T>(string key, T value = default(T), bool roaming = false);
    }
}
